/*
 * At start, sends "lower" to MainScript.bgm if it exists, then activates bgmNew.
 */
using UnityEngine;

[System.Serializable]
public class optionsBGM : MonoBehaviour
{
    public GameObject bgmNew;

    public virtual void Start()
    {
        if (MainScript.bgm != null)
        {
            MainScript.bgm.SendMessage("lower");
        }
        bgmNew.SetActive(true);
    }

    public virtual void Main() { }
}
