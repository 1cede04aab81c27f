/*
 * Deactivates this object once the character is at y -10 or below, unless
 * MainScript.noMoreMovement is set.
 */
using UnityEngine;

[System.Serializable]
public class TurnOffEnvironment : MonoBehaviour
{

	public virtual void Update()
	{
		if(MainScript.charaTransform.position.y > -10)
		{
		}
		else
		{
			if(!MainScript.noMoreMovement)
			{
			gameObject.SetActive(false);
			}
			else
			{
			}

		}
	}

		public virtual void Main() {}
	}
