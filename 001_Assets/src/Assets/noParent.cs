using UnityEngine;

[System.Serializable]
public class noParent : MonoBehaviour
{
    public bool whichOne;
	public virtual void Start()
	{bool p = true;
		if (whichOne == p)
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
