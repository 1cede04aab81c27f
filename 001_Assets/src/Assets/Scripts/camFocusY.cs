using UnityEngine;

[System.Serializable]
public class camFocusY : MonoBehaviour {
	public Transform myTransform;
	public Transform parentTransform;
	public float amount;

	void Start () {
		amount = (1 - (float)Screen.height/Screen.width/0.75f) * 4.5f;
	}

	void Update () {
		float thisisactuallyy = parentTransform.position.x*0.2f-amount;
		Vector3 thisisactuallypos = myTransform.localPosition;
		thisisactuallypos.y = thisisactuallyy;
		myTransform.localPosition = thisisactuallypos;
	}
}
