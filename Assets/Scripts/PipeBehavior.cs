/*
 * Runs one pipe's repeating water cycle. Each time the pipe is enabled it resets its visuals,
 * picks a start delay and starts Pipes. Pipes shows the water, sweeps a collider 35 units left
 * with a sound, shakes the camera if this pipe is on screen, winds down the particles, restores
 * everything and restarts itself. The cycle halts once MainScript.dead is set.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

[System.Serializable]
public class PipeBehavior : MonoBehaviour {

	public GameObject waterRush;
	public GameObject water;
	public Transform waterRushTransform;
	public Transform waterTransform;
	public Vector3 waterRushOriginal;
	public Vector3 waterOriginal;
	public GameObject colliderer;
	public Transform collidererTransform;
	public Vector3 collidererOriginal;
	public GameObject originalCollider;
	public int isVisible;
	
	public GameObject particles11;
	public ParticleSystem particles1;
	
	public GameObject particles22;
	public ParticleSystem particles2;
	
	public GameObject particles33;
	public ParticleSystem particles3;
	
	public GameObject particles44;
	public ParticleSystem particles4;
	
	[System.NonSerialized]
	public static int totalNumber;
	
	public float originalX;
	
	public AudioClip soundy;
	public AudioSource audioThing;
	public int audioer;
	public float randomAmount;
	
	public bool enabledDesu;
	
	public void Start () {
		collidererOriginal = collidererTransform.localPosition;
		// Each sweep starts 0.8 units left of the collider's initial local x.
		originalX = collidererTransform.localPosition.x - 0.8f;
		
		particles1 = particles11.GetComponent<ParticleSystem>();
		particles2 = particles22.GetComponent<ParticleSystem>();
		particles3 = particles33.GetComponent<ParticleSystem>();
		particles4 = particles44.GetComponent<ParticleSystem>();
		
		enabledDesu = true;
		
	}
	
	public void OnEnable () {
		
		totalNumber = 0;
		isVisible = 0;
		water.SetActive(false);
		waterRush.SetActive(false);
		
		// enabledDesu is set only in Start, which Unity calls after the first OnEnable, so this
		// emission reset applies only to later enables.
		if(enabledDesu){
			particles1.emissionRate = 250;
			particles2.emissionRate = 50;
			particles3.emissionRate = 25;
			particles4.emissionRate = 30;
		}

		// The int range excludes 8, so 0 comes up one time in eight and the first cycle starts at
		// once; otherwise the delay is 0 to 1.99 seconds.
		int randomizer = Random.Range(0,8);
		
		if(randomizer == 0){
			randomAmount =  0;
		}else{
			randomAmount = Random.Range(0,1.99f);	
		}
		
		StartCoroutine(Pipes());
		
	}
	
	public void OnBecameVisible(){
	
		isVisible ++;
		totalNumber ++;

	}
	
	public void OnBecameInvisible(){
		
		totalNumber --;
		if(totalNumber == 0){
			
			MainScript.shakeTimer = 0;
			
		}
		isVisible = 0;
	
	}

	public IEnumerator Pipes(){
		
		// One cycle lasts the delay plus about 4.26 seconds of waits; death is checked before and
		// after the water shows.
		if(MainScript.dead == false){
		
			waterTransform = water.transform;
			
			yield return new WaitForSeconds(randomAmount);
			
			water.SetActive(true);
		
			
			yield return new WaitForSeconds(1.5f);
			
			
			if(MainScript.dead == false){
				
				Vector3 localPositioner = colliderer.transform.localPosition;
				localPositioner.x = originalX;
			
				colliderer.transform.localPosition = localPositioner;
				audioThing.PlayOneShot(soundy);
				LeanTween.moveLocal(colliderer, new Vector3(collidererTransform.localPosition.x - 35, 0f, 0f), 1.6555f);
				
				yield return new WaitForSeconds(0.01f);
				
				waterRush.SetActive(true);
				
				// Shake only when this pipe has become visible since it last left view.
				if(isVisible > 0 && MainScript.dead == false){
					MainScript.originalPosCam = new Vector3(3,MainScript.camTransform.position.y,MainScript.camTransform.position.z);
					MainScript.shakeTimer = 1;
				}
				
				
				
				yield return new WaitForSeconds(1);
				
				particles1.emissionRate = 0;
				particles2.emissionRate = 0;
				particles3.emissionRate = 0;
				
				yield return new WaitForSeconds(0.25f);
				
				particles4.emissionRate = 0;
				
				yield return new WaitForSeconds(1.5f);
				
				water.SetActive(false);
				waterRush.SetActive(false);
 			
				particles1.emissionRate = 250;
				particles2.emissionRate = 50;
				particles3.emissionRate = 25;
				particles4.emissionRate = 30;
				
				collidererTransform.localPosition = collidererOriginal;
				
				
				
				water.SetActive(false);
				
				// Later cycles always wait 2 seconds before the water shows.
				randomAmount = 2;
				loopThis();
				
			}else{
				particles1.emissionRate = 0;
				particles2.emissionRate = 0;
				particles3.emissionRate = 0;
				particles4.emissionRate = 0;
			}
		}
	}
	
	public void loopThis(){
		StartCoroutine(Pipes());
	}


}
