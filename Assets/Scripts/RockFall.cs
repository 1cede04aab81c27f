using UnityEngine;
using System.Collections;

//big rocks: broken by the character ("breaker"), and falling once what they stand on is gone
[System.Serializable]
public class RockFall : MonoBehaviour {

	//if a rock has come down on the character
	public static bool charaKilled;

	public Transform myTransform;
	//what the rock stands on, and where that was
	public GameObject ground;
	public Vector3 groundPosition;
	//how fast it falls
	public float speed = 5;

	public void Start () {
		myTransform = transform;
	}

	public void Update () {
		//looks below again once what it stands on has gone or moved
		if(MainScript.noMoreMovement == false && (ground == null || ground.activeInHierarchy == false || ground.transform.position != groundPosition)){
			float drop = speed * Time.deltaTime;
			RaycastHit hit;
			// the ray reaches half a unit plus this frame's fall, so the rock cannot pass through
			// what is below it in one frame; triggers are ignored
			if(Physics.Raycast(new Ray(myTransform.position, -Vector3.up), out hit, 0.5f + drop) && hit.collider.isTrigger == false){
				// a rock that never had ground only settles on the character and does not kill it
				if(hit.transform.tag == "Chara" && ground != null && MainScript.dead == false){
					//came down on the character
					MainScript.dead = true;
					charaKilled = true;
					// this count is what Stats shows for whichOne 5
					PlayerPrefs.SetInt("rockDeath", (PlayerPrefs.GetInt("rockDeath") + 1));
					MainScript.camTransform.gameObject.BroadcastMessage("PanCameraOut");
				}
				ground = hit.transform.gameObject;
				groundPosition = ground.transform.position;
				// rests half a unit above whatever it hit
				myTransform.position = new Vector3(myTransform.position.x, hit.point.y + 0.5f, myTransform.position.z);
			}else if(ground != null){
				//nothing below any more
				myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y - drop, myTransform.position.z);
			}
		}
	}

	//hit by the character, which then takes its place: 0 going down, 1 going right, 2 going left
	public IEnumerator breaker (int whichWay) {
		MainScript.rocksSmashed ++;
		if(whichWay == 0){
			MainScript.cam.SendMessage("rockDown");
		}else if(whichWay == 1){
			MainScript.cam.SendMessage("rockRight");
		}else if(whichWay == 2){
			MainScript.cam.SendMessage("rockLeft");
		}
		//gets put out of the way
		Vector3 rockPosition = myTransform.position;
		// pushed 10 back in z while it shows for 0.02s, then put back once inactive so it is in
		// place if enabled again
		rockPosition.z = rockPosition.z - 10;
		myTransform.position = rockPosition;
		yield return new WaitForSeconds(0.02f);
		gameObject.SetActive(false);
		rockPosition.z = rockPosition.z + 10;
		myTransform.position = rockPosition;
	}
}
