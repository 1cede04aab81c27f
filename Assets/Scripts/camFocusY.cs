/*
 * Sets this object's local y from the parent's x, offset by an amount worked out from the screen's
 * aspect ratio.
 */
using UnityEngine;

[System.Serializable]
public class camFocusY : MonoBehaviour {
	public Transform myTransform;
	public Transform parentTransform;
	public float amount;

	void Start () {
		// 1024×768 gives 0; 1920×1080 gives (1 − 0.75) × 4.5 = 1.125.
		amount = (1 - (float)Screen.height/Screen.width/0.75f) * 4.5f;
	}

	void Update () {
		float newY = parentTransform.position.x*0.2f-amount;
		Vector3 pos = myTransform.localPosition;
		pos.y = newY;
		myTransform.localPosition = pos;
	}
}
