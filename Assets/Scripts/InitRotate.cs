/*
 * The Start coroutine only waits 0.2 seconds and then ends, with no other effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InitRotate : MonoBehaviour {

    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.2f);
    }
}
