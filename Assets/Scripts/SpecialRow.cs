/*
 * Declares a component with no fields and an empty Main method.
 */
using System;
using UnityEngine;

[Serializable]
public class SpecialRow : MonoBehaviour
{
	public void Main ()
	{
	}
}
