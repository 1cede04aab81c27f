using UnityEngine;

// Big rocks. So far only what WaterPhysics reads: whether a rock has killed the character.
[System.Serializable]
public class RockFall : MonoBehaviour {
	public static bool charaKilled;
}
