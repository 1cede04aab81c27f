/*
 * Sets the crane sound's volume to 0.4 on starter and mutes it on allDone.
 */
using UnityEngine;

[System.Serializable]
public class craneMovementSound : MonoBehaviour {
	public AudioSource haha;
	void starter () {
		haha.volume = 0.4f;
	}

	void allDone () {
		haha.volume = 0f;
	}
}
