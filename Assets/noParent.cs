/*
 * At start, attaches this object to the main camera if whichOne is set, or else unparents it, then
 * removes itself.
 */
using UnityEngine;

[System.Serializable]
public class noParent : MonoBehaviour
{
    public bool whichOne;
	public virtual void Start()
	{
		if (whichOne)
		{
			transform.parent = Camera.main.gameObject.transform;
		}
		else
		{
			transform.parent = null;
		}
		Destroy(this);
	}  
	
	public virtual void Main() { }
}
