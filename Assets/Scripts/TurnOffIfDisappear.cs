/*
 * Deactivates this object as soon as no camera renders it.
 */
using UnityEngine;

[System.Serializable]
public class TurnOffIfDisappear : MonoBehaviour
{

	public virtual void OnBecameInvisible() => gameObject.SetActive(false);

		public virtual void Main() {}
	}
