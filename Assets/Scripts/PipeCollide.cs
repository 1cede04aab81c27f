/*
 * Kills the character when it enters this trigger. It sets MainScript.dead, which halts the pipe
 * cycles, and freezes the character's physics. It snaps the character to the pipe's height and
 * tweens it to x 0, shrinking it partway through. Finally it adds one to the pipeDeath count and
 * broadcasts PanCameraOut from the camera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PipeCollide : MonoBehaviour {

	public IEnumerator OnTriggerEnter(Collider collision) {
		
       	if(collision.gameObject.tag == "Chara"){
			
			MainScript.dead = true;
			collision.gameObject.layer = 11;
			MainScript.rigidBod.isKinematic = true;
			MainScript.colliderer.isTrigger = true;
			MainScript.charaTransform.position = new Vector3(MainScript.charaTransform.position.x,(this.gameObject.transform.position.y),MainScript.charaTransform.position.z);
			
			float difference;
			
			// Duration scales with distance, so from x 10 the tween takes 0.473 seconds.
			LeanTween.move(MainScript.chara,new Vector3(0,MainScript.charaTransform.position.y,MainScript.charaTransform.position.z),MainScript.charaTransform.position.x * 0.0473f);
			
			difference = (MainScript.charaTransform.position.x - 1) * 0.0473f;
			yield return new WaitForSeconds(difference);
			
			MainScript.charaTransform.localScale = new Vector3(0.4f,0.4f,0.4f);
			
			difference = (MainScript.charaTransform.position.x - 1) * 0.0473f;
			yield return new WaitForSeconds(difference);
			
			PlayerPrefs.SetInt("pipeDeath",(PlayerPrefs.GetInt("pipeDeath") + 1));
			
			MainScript.camTransform.gameObject.BroadcastMessage("PanCameraOut");
		}
	}
}
