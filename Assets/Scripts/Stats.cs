/*
 * Writes one saved statistic into this object's TypogenicText, chosen by whichOne, then removes
 * this component. Values 1 to 11 each read one PlayerPrefs key, and 12 sums the three medal
 * counts.
 */
using System;
using UnityEngine;

[Serializable]
public class Stats : MonoBehaviour
{
	public int whichOne;
	public TypogenicText component;

	public void Start ()
	{
		component = gameObject.GetComponent<TypogenicText> ();
		int totalMedals;
		// Any whichOne outside 1 to 12 leaves the text unchanged.
		if (whichOne == 1) {
			component.Text = PlayerPrefs.GetInt ("bronzeMedal").ToString ();
		} else {
			if (whichOne == 2) {
				component.Text = PlayerPrefs.GetInt ("silverMedal").ToString ();
			} else {
				if (whichOne == 3) {
					component.Text = PlayerPrefs.GetInt ("goldMedal").ToString ();
				} else {
					if (whichOne == 4) {
						component.Text = PlayerPrefs.GetInt ("foodDeath").ToString ();
					} else {
						if (whichOne == 5) {
							component.Text = PlayerPrefs.GetInt ("rockDeath").ToString ();
						} else {
							if (whichOne == 6) {
								component.Text = PlayerPrefs.GetInt ("lavaDeath").ToString ();
							} else {
								if (whichOne == 7) {
									component.Text = PlayerPrefs.GetInt ("pipeDeath").ToString ();
								} else {
									if (whichOne == 8) {
										component.Text = PlayerPrefs.GetInt ("totalCoins").ToString ();
									} else {
										if (whichOne == 9) {
											component.Text = PlayerPrefs.GetInt ("totalCakes").ToString ();
										} else {
											if (whichOne == 10) {
												component.Text = PlayerPrefs.GetInt ("totalbrokenCubes").ToString ();
											} else {
												if (whichOne == 11) {
													component.Text = PlayerPrefs.GetInt ("totalDepth").ToString();
												} else if (whichOne == 12) {
													// For example, gold 2, silver 3 and bronze 1 show 6.
													totalMedals = PlayerPrefs.GetInt ("goldMedal") + PlayerPrefs.GetInt ("silverMedal") + PlayerPrefs.GetInt ("bronzeMedal");
													component.Text = totalMedals.ToString ();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Only this component is destroyed, so the text stays on screen.
		Destroy (this);
	}

	public void Main ()
	{
	}
}
