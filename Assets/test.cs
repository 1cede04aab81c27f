/*
 * Moves this object down by amount world units per second, scaled by Time.deltaTime so speed is
 * frame-rate independent; a negative amount moves it up.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour
{ 

    public float amount;

	public virtual void Start()
	{
	
	}
       
	public virtual void Update()
	{
		float p = transform.position.y - Time.deltaTime*amount;
		Vector3 w = transform.position;
        w.y = p;
        transform.position = w;
	}	

	public virtual void Main() { }
}
