/*
 * Darkens myRend once when the component starts: every material slot becomes newMaterial, and then
 * this component removes itself.
 */
using UnityEngine;
[System.Serializable]
public class TrophyBlacknessInstant : MonoBehaviour
{
	public Renderer myRend;
	public Material[] materials;
	public int x;
	public Material newMaterial;
	public Material[] mats;
	void  Start (){
		mats = myRend.materials;
		x = 0;
		for (; ; ) {
			if ((x < myRend.materials.Length)) {
				mats [x] = newMaterial;
				myRend.materials = mats;
				++x;
			} else {
				break;
			}
		}
		Destroy (this);
	}
}
