/*
 * Lets the assigned AudioSource keep playing while the listener is paused, then removes itself.
 */
using UnityEngine;

[System.Serializable]
public class IgnoreSoundPause : MonoBehaviour {

	public AudioSource myAudio;

	void Start () {
		myAudio.ignoreListenerPause = true;
		Destroy (this);

	}

}
