/*
 * Shows TotalUnlocked minus one over 4, so a stored 3 displays "2/4".
 */
using UnityEngine;

[System.Serializable]
public class specialOfferText : MonoBehaviour
{
    public TextMesh component;

	public virtual void Start()
	{
        component.text = (PlayerPrefs.GetInt("TotalUnlocked")-1) + "/4";
	}  

	public virtual void Main() { }
}
