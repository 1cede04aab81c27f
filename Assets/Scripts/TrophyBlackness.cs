/*
 * Darkens a trophy model until its matching unlock flag is set, and can undo that later. Start
 * first saves the renderer's material array and the grandparent object's name. It then uses
 * whichOne (0 to 37) to pick one integer key in PlayerPrefs. If that key holds 0, it renames the
 * grandparent to "?", hides the optional xpBar and fills every material slot on myRend with
 * newMaterial. recheck puts the saved materials and name back and shows xpBar again, so it depends
 * on Start having run first.
 */
using UnityEngine;
[System.Serializable]
public class TrophyBlackness : MonoBehaviour
{
	/// <summary>
	/// Renderer whose material slots are swapped. Start reads it before any other step, so it must
	/// be assigned before Start runs.
	/// </summary>
	public Renderer myRend;
	/// <summary>
	/// Picks which unlock key Start checks. Values 0 to 37 each map to one key in the branch chain
	/// below. Any other value matches no branch, so the trophy keeps its look, name and xpBar.
	/// </summary>
	public int whichOne;
	public Material[] materials;
	/// <summary>
	/// Loop counter for the material swap, kept as a field. If a swap ran, it ends equal to the
	/// number of material slots on myRend.
	/// </summary>
	public int x;
	/// <summary>
	/// The single material written into every slot of a locked trophy.
	/// </summary>
	public Material newMaterial;
	public Material oldMaterial;
	/// <summary>
	/// Working copy of the renderer's material array. Slots are overwritten here and the whole
	/// array is then assigned back to myRend.
	/// </summary>
	public Material[] mats;
	/// <summary>
	/// Optional object hidden while the trophy is locked and shown again by recheck. Null is
	/// allowed, and every use checks for it.
	/// </summary>
	public GameObject xpBar;
	/// <summary>
	/// Snapshot of the materials taken before any swap, so recheck can undo the darkening.
	/// </summary>
	public Material[] originalMats;
	/// <summary>
	/// The grandparent's name, saved before it may be replaced with "?", so recheck can restore it.
	/// </summary>
	public string originalName;
	/// <summary>
	/// Runs once per instance. The snapshot lines must stay ahead of the branch chain, or
	/// originalMats and originalName would capture the darkened state instead of the authored one.
	/// </summary>
	void  Start (){
		// Renderer.materials returns a new array on each read. mats and originalMats are therefore
		// separate arrays, and writing into mats leaves the snapshot untouched.
		mats = myRend.materials;
		// GetInt returns 0 for a key that was never saved, so on first run this stores 1 under
		// goatUnlocked before any branch reads it.
		if (PlayerPrefs.GetInt ("goatUnlocked") == 0) {
			PlayerPrefs.SetInt ("goatUnlocked", 1);
		}
		originalMats = myRend.materials;
		// Needs the object to have a parent that has its own parent. With fewer levels this access
		// throws, and none of the branches below run.
		originalName = (transform.parent.transform.parent).name;
		// Top of a nested else-if chain with one test per slot from 0 to 37. At most one branch
		// runs, and each branch repeats the same three steps with a different key.
		if ((whichOne == 0)) {
			// The lines above leave goatUnlocked nonzero, so this test is false during Start and
			// slot 0 keeps its original look.
			if (PlayerPrefs.GetInt ("goatUnlocked") == 0) {
				(transform.parent.transform.parent).name = "?";
				// The null test lets trophies without an xpBar use this script. Only the hide step
				// is skipped; the rename and swap still happen.
				if ((xpBar != null)) {
					xpBar.SetActive (false);
				}
				// Reset so the loop starts at slot 0, even if x was given a nonzero value in the
				// inspector.
				x = 0;
				// An endless for with an explicit break, which works as a while loop over x <
				// myRend.materials.Length.
				for (; ; ) {
					// The bound is reread from the renderer on each pass. Reassigning the
					// same-length array keeps it fixed, so a renderer with 3 slots runs x = 0, 1,
					// 2 and breaks at 3.
					if ((x < myRend.materials.Length)) {
						mats [x] = newMaterial;
						// The renderer is updated once per slot. The last assignment, with every
						// slot replaced, is the state that remains.
						myRend.materials = mats;
						++x;
					} else {
						break;
					}
				}
			}
		} else { if ((whichOne == 1)) {
				// Slot 1 tests cowUnlocked. This script never writes that key, so the trophy
				// darkens until a nonzero value has been saved under it.
				if (PlayerPrefs.GetInt ("cowUnlocked") == 0) {
					(transform.parent.transform.parent).name = "?";
					if ((xpBar != null)) {
						xpBar.SetActive (false);
					}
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
				}
			} else { if ((whichOne == 2)) {
					// Slot 2 checks pigUnlocked. The test is equality with 0, so any nonzero
					// value, negative ones included, counts as unlocked and skips the whole body.
					if (PlayerPrefs.GetInt ("pigUnlocked") == 0) {
						(transform.parent.transform.parent).name = "?";
						if ((xpBar != null)) {
							xpBar.SetActive (false);
						}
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
					}
				} else { if ((whichOne == 3)) {
						// Slot 3 reads narwhalUnlocked. The value is not cached, so a flag saved
						// later only matters to a new instance running Start.
						if (PlayerPrefs.GetInt ("narwhalUnlocked") == 0) {
							(transform.parent.transform.parent).name = "?";
							if ((xpBar != null)) {
								xpBar.SetActive (false);
							}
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
						}
					} else { if ((whichOne == 4)) {
							// Slot 4 checks penguinUnlocked. This is a separate flag from the
							// ladpenguinUnlocked key used by slot 33, so setting one leaves the
							// other trophy dark.
							if (PlayerPrefs.GetInt ("penguinUnlocked") == 0) {
								(transform.parent.transform.parent).name = "?";
								if ((xpBar != null)) {
									xpBar.SetActive (false);
								}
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
							}
						} else { if ((whichOne == 5)) {
								// Slot 5 checks sheepUnlocked. As in every branch, "?" is written
								// to the grandparent, not to the object holding this component.
								if (PlayerPrefs.GetInt ("sheepUnlocked") == 0) {
									(transform.parent.transform.parent).name = "?";
									if ((xpBar != null)) {
										xpBar.SetActive (false);
									}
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
								}
							} else { if ((whichOne == 6)) {
									// Slot 6, polarBearUnlocked. Worked case: the key holds 0,
									// xpBar is assigned and the renderer has 2 slots. The
									// grandparent is renamed "?", xpBar goes inactive and both
									// slots get newMaterial.
									if (PlayerPrefs.GetInt ("polarBearUnlocked") == 0) {
										(transform.parent.transform.parent).name = "?";
										// SetActive(false) on xpBar also hides all of its children
										// in the hierarchy.
										if ((xpBar != null)) {
											xpBar.SetActive (false);
										}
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
									}
								} else { if ((whichOne == 7)) {
										// Slot 7, snakeUnlocked. Worked case: the key holds 1, so
										// nothing in this body runs and the trophy keeps its
										// authored name, materials and xpBar state.
										if (PlayerPrefs.GetInt ("snakeUnlocked") == 0) {
											(transform.parent.transform.parent).name = "?";
											if ((xpBar != null)) {
												xpBar.SetActive (false);
											}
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
										}
									} else { if ((whichOne == 8)) {
											// Slot 8 checks horseUnlocked. No branch writes a flag
											// back, so while the key stays 0, the darkening
											// repeats each time this component starts.
											if (PlayerPrefs.GetInt ("horseUnlocked") == 0) {
												(transform.parent.transform.parent).name = "?";
												if ((xpBar != null)) {
													xpBar.SetActive (false);
												}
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
											}
										} else { if ((whichOne == 9)) {
												// Slot 9, chickenUnlocked. Each test compares
												// whichOne with a different constant, so the order
												// of the branches does not change which one runs.
												if (PlayerPrefs.GetInt ("chickenUnlocked") == 0) {
													(transform.parent.transform.parent).name = "?";
													if ((xpBar != null)) {
														xpBar.SetActive (false);
													}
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
												}
											} else { if ((whichOne == 10)) {
													// Slot 10, wolfUnlocked. This block differs from the
													// others only in the key string, so a change to the
													// locked look has to be made in all 38 branches.
													if (PlayerPrefs.GetInt ("wolfUnlocked") == 0) {
														(transform.parent.transform.parent).name = "?";
														if ((xpBar != null)) {
															xpBar.SetActive (false);
														}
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
													}
												} else { if ((whichOne == 11)) {
														// Slot 11 reads batUnlocked. If the renderer has no
														// material slots, the loop breaks at once and only
														// the rename and xpBar steps take effect.
														if (PlayerPrefs.GetInt ("batUnlocked") == 0) {
															(transform.parent.transform.parent).name = "?";
															if ((xpBar != null)) {
																xpBar.SetActive (false);
															}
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
														}
													} else { if ((whichOne == 12)) {
															// Slot 12, crabUnlocked. whichOne is read only in
															// Start, so changing it afterwards has no effect on
															// this instance.
															if (PlayerPrefs.GetInt ("crabUnlocked") == 0) {
																(transform.parent.transform.parent).name = "?";
																if ((xpBar != null)) {
																	xpBar.SetActive (false);
																}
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
															}
														} else { if ((whichOne == 13)) {
																// Slot 13, cucumberUnlocked.
																// transform.parent.transform.parent refers to the
																// same Transform as transform.parent.parent, two
																// levels up from this object.
																if (PlayerPrefs.GetInt ("cucumberUnlocked") == 0) {
																	(transform.parent.transform.parent).name = "?";
																	if ((xpBar != null)) {
																		xpBar.SetActive (false);
																	}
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
																}
															} else { if ((whichOne == 14)) {
																	// Slot 14, dinosaurUnlocked. originalName was
																	// captured before this rename, so recheck can undo
																	// the "?" even though the grandparent now carries
																	// it.
																	if (PlayerPrefs.GetInt ("dinosaurUnlocked") == 0) {
																		(transform.parent.transform.parent).name = "?";
																		if ((xpBar != null)) {
																			xpBar.SetActive (false);
																		}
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
																	}
																} else { if ((whichOne == 15)) {
																		// Slot 15, elephantUnlocked. When this branch
																		// finishes, x equals the renderer's slot count, so
																		// the field shows how many slots were replaced.
																		if (PlayerPrefs.GetInt ("elephantUnlocked") == 0) {
																			(transform.parent.transform.parent).name = "?";
																			if ((xpBar != null)) {
																				xpBar.SetActive (false);
																			}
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
																		}
																	} else { if ((whichOne == 16)) {
																			// Slot 16 checks goldfishUnlocked. The guard below
																			// means a null xpBar skips only the hide step.
																			if (PlayerPrefs.GetInt ("goldfishUnlocked") == 0) {
																				(transform.parent.transform.parent).name = "?";
																				if ((xpBar != null)) {
																					xpBar.SetActive (false);
																				}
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
																			}
																		} else { if ((whichOne == 17)) {
																				// Slot 17, llamaUnlocked. Worked case: whichOne is
																				// 17, the key holds 0, xpBar is null and there are
																				// three slots. The name becomes "?", the xpBar step
																				// is skipped, and slots 0, 1 and 2 become
																				// newMaterial.
																				if (PlayerPrefs.GetInt ("llamaUnlocked") == 0) {
																					(transform.parent.transform.parent).name = "?";
																					if ((xpBar != null)) {
																						xpBar.SetActive (false);
																					}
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
																				}
																			} else { if ((whichOne == 18)) {
																					// Slot 18 reads mummyUnlocked. It is reached only
																					// after 18 failed comparisons in the nested chain,
																					// which costs little since Start runs once.
																					if (PlayerPrefs.GetInt ("mummyUnlocked") == 0) {
																						(transform.parent.transform.parent).name = "?";
																						if ((xpBar != null)) {
																							xpBar.SetActive (false);
																						}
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
																					}
																				} else { if ((whichOne == 19)) {
																						// Slot 19, onionUnlocked. Only myRend's materials
																						// change; other renderers under the same grandparent
																						// keep theirs.
																						if (PlayerPrefs.GetInt ("onionUnlocked") == 0) {
																							(transform.parent.transform.parent).name = "?";
																							if ((xpBar != null)) {
																								xpBar.SetActive (false);
																							}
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
																						}
																					} else { if ((whichOne == 20)) {
																							// Slot 20, pumpkinUnlocked. GetInt is called inside
																							// each branch, so only the key for the chosen slot
																							// is ever looked up.
																							if (PlayerPrefs.GetInt ("pumpkinUnlocked") == 0) {
																								(transform.parent.transform.parent).name = "?";
																								if ((xpBar != null)) {
																									xpBar.SetActive (false);
																								}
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
																							}
																						} else { if ((whichOne == 21)) {
																								// Slot 21, redpandaUnlocked. The rename, hide and
																								// swap do not depend on each other, so their order
																								// does not change the end state.
																								if (PlayerPrefs.GetInt ("redpandaUnlocked") == 0) {
																									(transform.parent.transform.parent).name = "?";
																									if ((xpBar != null)) {
																										xpBar.SetActive (false);
																									}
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
																								}
																							} else { if ((whichOne == 22)) {
																									// Slot 22, skeletonUnlocked. Each pass of the loop
																									// below writes the full mats array to the renderer,
																									// so N slots mean N assignments.
																									if (PlayerPrefs.GetInt ("skeletonUnlocked") == 0) {
																										(transform.parent.transform.parent).name = "?";
																										if ((xpBar != null)) {
																											xpBar.SetActive (false);
																										}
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
																									}
																								} else { if ((whichOne == 23)) {
																										// Slot 23, spiderUnlocked. mats and the renderer's
																										// array start with the same length, so index x never
																										// runs past the end of mats.
																										if (PlayerPrefs.GetInt ("spiderUnlocked") == 0) {
																											(transform.parent.transform.parent).name = "?";
																											if ((xpBar != null)) {
																												xpBar.SetActive (false);
																											}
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
																										}
																									} else { if ((whichOne == 24)) {
																											// Slot 24, squidUnlocked. If whichOne names this
																											// slot but the flag is set, no other key is checked,
																											// because the chain stops at the first matching
																											// number.
																											if (PlayerPrefs.GetInt ("squidUnlocked") == 0) {
																												(transform.parent.transform.parent).name = "?";
																												if ((xpBar != null)) {
																													xpBar.SetActive (false);
																												}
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
																											}
																										} else { if ((whichOne == 25)) {
																												// Slot 25, squirrelUnlocked. Worked case with one
																												// slot: x starts at 0, that slot becomes
																												// newMaterial, x becomes 1, and the next test breaks
																												// the loop.
																												if (PlayerPrefs.GetInt ("squirrelUnlocked") == 0) {
																													(transform.parent.transform.parent).name = "?";
																													if ((xpBar != null)) {
																														xpBar.SetActive (false);
																													}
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
																												}
																											} else { if ((whichOne == 26)) {
																													// Slot 26, tomatoUnlocked. A trophy darkened here
																													// stays dark unless recheck is called, because Start
																													// does not run again on the same instance.
																													if (PlayerPrefs.GetInt ("tomatoUnlocked") == 0) {
																														(transform.parent.transform.parent).name = "?";
																														if ((xpBar != null)) {
																															xpBar.SetActive (false);
																														}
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
																													}
																												} else { if ((whichOne == 27)) {
																														// Slot 27 checks turtleUnlocked. xpBar can refer to
																														// any object in the scene, not only one under this
																														// trophy, and it is hidden either way.
																														if (PlayerPrefs.GetInt ("turtleUnlocked") == 0) {
																															(transform.parent.transform.parent).name = "?";
																															if ((xpBar != null)) {
																																xpBar.SetActive (false);
																															}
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
																														}
																													} else { if ((whichOne == 28)) {
																															// Slot 28, walrusUnlocked. Writing "?" replaces the
																															// grandparent's name for every script that reads it,
																															// until recheck restores originalName.
																															if (PlayerPrefs.GetInt ("walrusUnlocked") == 0) {
																																(transform.parent.transform.parent).name = "?";
																																if ((xpBar != null)) {
																																	xpBar.SetActive (false);
																																}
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
																															}
																														} else { if ((whichOne == 29)) {
																																// Slot 29, zombieUnlocked. x is public and shows in
																																// the inspector, which is why each branch resets it
																																// to 0 before the loop.
																																if (PlayerPrefs.GetInt ("zombieUnlocked") == 0) {
																																	(transform.parent.transform.parent).name = "?";
																																	if ((xpBar != null)) {
																																		xpBar.SetActive (false);
																																	}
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
																																}
																															} else { if ((whichOne == 30)) {
																																	// Slot 30 uses its own key the same way: a stored 0
																																	// darkens the trophy, and a nonzero value leaves it
																																	// as authored.
																																	if (PlayerPrefs.GetInt ("loliUnlocked") == 0) {
																																		(transform.parent.transform.parent).name = "?";
																																		if ((xpBar != null)) {
																																			xpBar.SetActive (false);
																																		}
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
																																	}
																																} else { if ((whichOne == 31)) {
																																		// Slot 31, tigerUnlocked. No branch touches another
																																		// slot's key, so trophies for different slots can
																																		// sit in the same scene independently.
																																		if (PlayerPrefs.GetInt ("tigerUnlocked") == 0) {
																																			(transform.parent.transform.parent).name = "?";
																																			if ((xpBar != null)) {
																																				xpBar.SetActive (false);
																																			}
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
																																		}
																																	} else { if ((whichOne == 32)) {
																																			// Slot 32, ratUnlocked. The swap ignores what each
																																			// slot held, so a trophy with mixed materials ends
																																			// up fully uniform.
																																			if (PlayerPrefs.GetInt ("ratUnlocked") == 0) {
																																				(transform.parent.transform.parent).name = "?";
																																				if ((xpBar != null)) {
																																					xpBar.SetActive (false);
																																				}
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
																																			}
																																		} else { if ((whichOne == 33)) {
																																				// Slot 33 reads ladpenguinUnlocked, which is
																																				// independent of slot 4's penguinUnlocked.
																																				if (PlayerPrefs.GetInt ("ladpenguinUnlocked") == 0) {
																																					(transform.parent.transform.parent).name = "?";
																																					if ((xpBar != null)) {
																																						xpBar.SetActive (false);
																																					}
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
																																				}
																																			} else { if ((whichOne == 34)) {
																																					// Slot 34, catUnlocked. A body runs only when
																																					// whichOne matches and the key reads 0, so at most
																																					// one key is ever acted on.
																																					if (PlayerPrefs.GetInt ("catUnlocked") == 0) {
																																						(transform.parent.transform.parent).name = "?";
																																						if ((xpBar != null)) {
																																							xpBar.SetActive (false);
																																						}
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
																																					}
																																				} else { if ((whichOne == 35)) {
																																						// Slot 35, dogUnlocked. No branch writes
																																						// PlayerPrefs; the only key this script saves is
																																						// goatUnlocked, at the top of Start.
																																						if (PlayerPrefs.GetInt ("dogUnlocked") == 0) {
																																							(transform.parent.transform.parent).name = "?";
																																							if ((xpBar != null)) {
																																								xpBar.SetActive (false);
																																							}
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
																																						}
																																					} else { if ((whichOne == 36)) {
																																							// Slot 36, ghostUnlocked. The darkened look lives
																																							// only in the renderer's current materials and is
																																							// not stored, so each new instance rebuilds it from
																																							// the flag.
																																							if (PlayerPrefs.GetInt ("ghostUnlocked") == 0) {
																																								(transform.parent.transform.parent).name = "?";
																																								if ((xpBar != null)) {
																																									xpBar.SetActive (false);
																																								}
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
																																							}
																																						} else { if ((whichOne == 37)) {
																																								// Slot 37, giraffeUnlocked, is the last slot. A
																																								// whichOne above 37 or below 0 ends the chain with
																																								// no match.
																																								if (PlayerPrefs.GetInt ("giraffeUnlocked") == 0) {
																																									(transform.parent.transform.parent).name = "?";
																																									if ((xpBar != null)) {
																																										xpBar.SetActive (false);
																																									}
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
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Undoes the three steps of a locked branch without reading PlayerPrefs, so the caller decides
	/// when unlocking has happened. On a trophy that was never darkened, it reapplies the trophy's
	/// own materials and name.
	/// </summary>
	public virtual void recheck (){
		// originalMats was read before any swap, so this single assignment restores every slot at
		// once.
		myRend.materials = originalMats;
		if ((xpBar != null)) {
			// Shows xpBar even if Start never hid it, as with a trophy that was already unlocked.
			xpBar.SetActive (true);
		}
		(transform.parent.transform.parent).name = originalName;
	}
}
