/*
 * Component with empty Start and Update, so attaching it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class PlaySound : MonoBehaviour {

	public void Start () {
		
	}

	public void Update () {
	
	}
}
