/*
 * Starts a 0.1-second LeanTween shrink to zero scale and destroys the GameObject in the same Start
 * call.
 */
using UnityEngine;

[System.Serializable]
public class LeanTweenIns : MonoBehaviour {

    void Start()
    {
        LeanTween.scale(this.gameObject, new Vector3(0, 0, 0), 0.1f);
        Destroy(this.gameObject);
    }
}
