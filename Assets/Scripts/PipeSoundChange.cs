/*
 * Sets the audio volume from the vertical distance to the camera, fading faster when the camera is
 * below.
 */
using UnityEngine;

[System.Serializable]
public class PipeSoundChange : MonoBehaviour {

	public AudioSource myAudio;
	public Transform myTransform;
	
	public float level;

	public void Update () {
		
		
		if(MainScript.camTransform.position.y >= myTransform.position.y){
		
			// Camera 4 units above: -0.5 + 0.8 = 0.3.
			level = (myTransform.position.y - MainScript.camTransform.position.y)/8;
			level = level + 0.8f;
			
		}else{
			
			level = (MainScript.camTransform.position.y - myTransform.position.y)/5;
			level = level  + 0.8f;
		}
		
		
		if(level > 0.7f) level = 0.7f;
		if(level < 0) level = 0;
		
		myAudio.volume = level;
	
	}
}
