/*
 * Runs the tool interactions of one gameplay screen. Each tool's trigger picks its behaviour from
 * its own object name and reacts only to targets with listed names. While a tool stays on a
 * target, OnTriggerStay plays a sound once per contact. It then either fades the target's
 * TweenAlpha until the target is faint or spawns a short effect right away, and hands the target
 * to HideGameobjectAfterItsDone, which deactivates it after a delay. OnTriggerExit resets the
 * per-contact counter and pins any fade where it stands. The magnifier shows one of five finger
 * objects instead.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Expects the object's own name to select the tool, a SpriteRenderer on its parent, and a
/// BoxCollider on the same object for the clipper and cuticle paths.
/// </summary>
public class TheActualGameplayOnToolsThird : MonoBehaviour {
	/// <summary>
	/// Overwritten on every stay step with the target currently being faded.
	/// </summary>
	public GameObject problemToBeSolvedByRemovingAlpha;
	/// <summary>
	/// Prefab spawned as a child of a dirt or brown-layer target once its alpha reaches 0.2 or
	/// below.
	/// </summary>
	public GameObject particleEffectOnTeeth;
	/// <summary>
	/// Prefab spawned as a short-lived burst beside a nail or cuticle when the clipper or cuticle
	/// remover touches it.
	/// </summary>
	public GameObject whitegoo;
	/// <summary>
	/// Holds only the newest completion effect; it is parented to the target, so it goes inactive
	/// together with it.
	/// </summary>
	private GameObject particleSystemPositioningGameobject;
	/// <summary>
	/// Holds only the newest burst; each instance already has a timed Destroy, so losing the
	/// reference to an older one is harmless.
	/// </summary>
	private GameObject brushFogParticlePositioning;
	/// <summary>
	/// Completion gate. At 0 the next faded target may spawn its effect; at 1 further spawns are
	/// blocked until HideGameobjectAfterItsDone sets it back to 0. It is shared by all targets, so
	/// a second target cannot finish while one is pending.
	/// </summary>
	int count;
	/// <summary>
	/// After a magnifier touch, exactly one of these five is active and the other four are
	/// inactive.
	/// </summary>
	public GameObject FingerOne;
	public GameObject FingerTwo;
	public GameObject FingerThree;
	public GameObject FingerFour;
	public GameObject FingerFive;
	public GameObject NextButtonInThird;
	/// <summary>
	/// Counts physics steps in the current contact. The sound and the clipper or cuticle cut run
	/// only when it equals 1, and OnTriggerExit sets it back to 0, so each new contact acts once.
	/// </summary>
	int countForSound;
	// Update is called once per frame
	void Update () {
	}
	void Start () {
	}
	/// <summary>
	/// Ends a contact: clears the step counter so the next entry counts as new, and freezes the
	/// target's fade.
	/// </summary>
	void OnTriggerExit(Collider other) {
		countForSound = 0;
		// Only the scissor part leaves the loop flag as it is.
		if (GetComponent<Collider> ().name == "ScissorPartToBeUsed") {
		} else {
			// Clearing loop lets the current clip finish instead of repeating.
			SoundManager.instance.audioSource2.loop = false;
		}
		if (GetComponent<Collider> ().name == "NailClipperPartToBeUsed") {
			if (other.GetComponent<Collider> ().name == "ExtraNail1" || other.GetComponent<Collider> ().name == "ExtraNail2" || other.GetComponent<Collider> ().name == "ExtraNail4") {
				// Setting both from and to to the current alpha pins the tween at that value. A
				// fade started in OnTriggerStay stops where it is, and the next stay resumes it
				// from this alpha.
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		} else if (GetComponent<Collider> ().name == "TweezerCottonFingerPartToBeUsed") {
			if (other.GetComponent<Collider> ().name == "DirtNail11" || other.GetComponent<Collider> ().name == "DirtNail12" || other.GetComponent<Collider> ().name == "DirtNail13"
				|| other.GetComponent<Collider> ().name == "DirtNail21" || other.GetComponent<Collider> ().name == "DirtNail22" 
				|| other.GetComponent<Collider> ().name == "DirtNail31" || other.GetComponent<Collider> ().name == "DirtNail32"
				|| other.GetComponent<Collider> ().name == "DirtNail51" || other.GetComponent<Collider> ().name == "DirtNail52" || other.GetComponent<Collider> ().name == "DirtNail53") {
				// Pins the dirt's fade at the alpha reached when the tweezer leaves.
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		} else if (GetComponent<Collider> ().name == "FootFilePartToBeUsed") {
			// The file and cuticle remover also cut their sound off at once on exit.
			SoundManager.instance.audioSource2.Stop ();
			if (other.GetComponent<Collider> ().name == "BrownLayer1" || other.GetComponent<Collider> ().name == "BrownLayer3" || other.GetComponent<Collider> ().name == "BrownLayer4") {
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		} else if (GetComponent<Collider> ().name == "CuticleRemoverPartToBeUsed") {
			SoundManager.instance.audioSource2.Stop ();
			if (other.GetComponent<Collider> ().name == "Cuticle11" || other.GetComponent<Collider> ().name == "Cuticle12" || other.GetComponent<Collider> ().name == "Cuticle2" ||
				other.GetComponent<Collider> ().name == "Cuticle41" || other.GetComponent<Collider> ().name == "Cuticle42" || other.GetComponent<Collider> ().name == "Cuticle5") {
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		} else if (GetComponent<Collider> ().name == "MagnifierPartToBeUsed") {
			if (other.GetComponent<Collider> ().name == "Finger1" || other.GetComponent<Collider> ().name == "Finger2" || other.GetComponent<Collider> ().name == "Finger3"
			    || other.GetComponent<Collider> ().name == "Finger4" || other.GetComponent<Collider> ().name == "Finger5") {
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		}
	}
	/// <summary>
	/// Finishes a target. The tool picks the delay: 1 s for the cuticle remover, 0.5 s for the nail
	/// clipper, 2 s otherwise (tweezer and file).
	/// </summary>
	IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled){
		// The tool's parent sprite is hidden for the whole wait and shown again at the end.
		if (GetComponent<Collider> ().name == "NailClipperPartToBeUsed" || GetComponent<Collider> ().name == "CuticleRemoverPartToBeUsed") {
			transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (GetComponent<Collider> ().name == "CuticleRemoverPartToBeUsed") {
			yield return new WaitForSeconds (1f);
			// On these two paths, only targets tagged Stars with at least one child are
			// deactivated. The first child's particle system is started and moved up to the tool's
			// grandparent, so it keeps playing after the target goes inactive.
			if (toBeDisabled.transform.childCount > 0 && toBeDisabled.tag == "Stars") {
				toBeDisabled.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
				toBeDisabled.transform.GetChild (0).transform.parent = transform.parent.parent;
				toBeDisabled.SetActive (false);
			}
			// Reopens the completion gate for the next target.
			count = 0;
		}else if (GetComponent<Collider> ().name == "NailClipperPartToBeUsed") {
			yield return new WaitForSeconds (0.5f);
			if (toBeDisabled.transform.childCount > 0 && toBeDisabled.tag == "Stars") {
				toBeDisabled.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
				toBeDisabled.transform.GetChild (0).transform.parent = transform.parent.parent;
				toBeDisabled.SetActive (false);
			}
			count = 0;
		}else {
			yield return new WaitForSeconds (2f);
			// Tweezer and file targets are deactivated without any tag or child check.
			toBeDisabled.SetActive (false);
			count = 0;
		}
		// Restores the tool sprite and re-enables the BoxCollider that the cuticle branch of
		// OnTriggerStay turned off.
		if (GetComponent<Collider> ().name == "NailClipperPartToBeUsed" || GetComponent<Collider> ().name == "CuticleRemoverPartToBeUsed") {
			transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = true;
		}
	}
	/// <summary>
	/// Called on every physics step while overlapping, so any step not gated by countForSound or
	/// count repeats each step.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (GetComponent<Collider> ().name == "MagnifierPartToBeUsed") {
			if (other.GetComponent<Collider> ().name == "Finger1" || other.GetComponent<Collider> ().name == "Finger2" || other.GetComponent<Collider> ().name == "Finger3"
				|| other.GetComponent<Collider> ().name == "Finger4" || other.GetComponent<Collider> ().name == "Finger5") {
				// A new finger coroutine starts on every step of contact. Each one ends in the
				// same on/off state, so repeated runs settle on the last finger touched.
				if (other.GetComponent<Collider> ().name == "Finger1") {
					StartCoroutine (FirstFinger ());
				} else if (other.GetComponent<Collider> ().name == "Finger2") {
					StartCoroutine (SecondFinger ());
				} else if (other.GetComponent<Collider> ().name == "Finger3") {
					StartCoroutine (ThirdFinger ());
				} else if (other.GetComponent<Collider> ().name == "Finger4") {
					StartCoroutine (FourthFinger ());
				} else if (other.GetComponent<Collider> ().name == "Finger5") {
					StartCoroutine (FifthFinger ());
				}
			}
		} else if (GetComponent<Collider> ().name == "NailClipperPartToBeUsed") {
			if (other.GetComponent<Collider> ().name == "ExtraNail1" || other.GetComponent<Collider> ().name == "ExtraNail2" || other.GetComponent<Collider> ().name == "ExtraNail4") {
				// The first step of a contact plays the clip and spawns one burst; later steps do
				// nothing until the tool leaves and returns.
				countForSound++;
				if (countForSound == 1) {
					// The clip is not restarted while audioSource2 is already playing.
					if (!SoundManager.instance.audioSource2.isPlaying) {
						SoundManager.instance.Apply ();
					}
					if (other.GetComponent<Collider> ().name == "ExtraNail1") {
						// The burst is a sibling of the nail at a fixed local offset per nail. For
						// example, ExtraNail1 gets (-57.6, -96.9) at 60×60 scale and is removed
						// after 0.3 s.
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (60f, 60f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-57.6f, -96.9f, 0f);
						Destroy (brushFogParticlePositioning, 0.3f);
						// The clipper path deactivates the nail 0.5 s later, and only if it is
						// tagged Stars and has a child.
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
					} else if (other.GetComponent<Collider> ().name == "ExtraNail2") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (60f, 60f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-52f, -88.7f, 0f);
						Destroy (brushFogParticlePositioning, 0.3f);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
					} else if (other.GetComponent<Collider> ().name == "ExtraNail4") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (60f, 60f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-54f, -90.1f, 0f);
						Destroy (brushFogParticlePositioning, 0.3f);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
					}
				}
			}
		} else if (GetComponent<Collider> ().name == "TweezerCottonFingerPartToBeUsed") {
			if (other.GetComponent<Collider> ().name == "DirtNail11" || other.GetComponent<Collider> ().name == "DirtNail12" || other.GetComponent<Collider> ().name == "DirtNail13"
				|| other.GetComponent<Collider> ().name == "DirtNail21" || other.GetComponent<Collider> ().name == "DirtNail22" 
				|| other.GetComponent<Collider> ().name == "DirtNail31" || other.GetComponent<Collider> ().name == "DirtNail32"
				|| other.GetComponent<Collider> ().name == "DirtNail51" || other.GetComponent<Collider> ().name == "DirtNail52" || other.GetComponent<Collider> ().name == "DirtNail53") {
				countForSound++;
				if (countForSound == 1) {
					if (!SoundManager.instance.audioSource2.isPlaying) {
						SoundManager.instance.TweezerCotton ();
					}
				}
                // Each step restarts the fade from the current alpha toward 0, so the dirt only
                // keeps fading while the tool is held on it.
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = 0f;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().ResetToBeginning();
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().Play();
				problemToBeSolvedByRemovingAlpha = other.gameObject;
				// For example, alpha reaches 0.18 with count at 0: count becomes 1, the effect
				// appears at the target's centre, and the target is deactivated 2 s later, when
				// count returns to 0. Lower readings in that window spawn nothing.
				if (other.GetComponent<Collider> ().GetComponent<SpriteRenderer> ().color.a <= 0.2f && count == 0) {
					count++;
					particleSystemPositioningGameobject = Object.Instantiate (particleEffectOnTeeth);
					// Local position zero centres the effect on the target itself.
					particleSystemPositioningGameobject.transform.parent = other.transform;
					particleSystemPositioningGameobject.transform.localPosition = new Vector3 (0f, 0f, 0f);
					StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
				}
			}
		} else if (GetComponent<Collider> ().name == "FootFilePartToBeUsed") {
			// Same fade-and-finish sequence as the tweezer, with the same sound.
			if (other.GetComponent<Collider> ().name == "BrownLayer1" || other.GetComponent<Collider> ().name == "BrownLayer3" || other.GetComponent<Collider> ().name == "BrownLayer4") {
				countForSound++;
				if (countForSound == 1) {
					if (!SoundManager.instance.audioSource2.isPlaying) {
						SoundManager.instance.TweezerCotton ();
					}
				}
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = 0f;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().ResetToBeginning();
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().Play();
				problemToBeSolvedByRemovingAlpha = other.gameObject;
				// Shares the count gate with the tweezer path, since both use this component's
				// field.
				if (other.GetComponent<Collider> ().GetComponent<SpriteRenderer> ().color.a <= 0.2f && count == 0) {
					count++;
					particleSystemPositioningGameobject = Object.Instantiate (particleEffectOnTeeth);
					particleSystemPositioningGameobject.transform.parent = other.transform;
					particleSystemPositioningGameobject.transform.localPosition = new Vector3 (0f, 0f, 0f);
					StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
				}
			}
		} else if (GetComponent<Collider> ().name == "CuticleRemoverPartToBeUsed") {
			// The cuticle remover cuts on the first step of contact, as the clipper does, but with
			// its own sound, sizes and timing.
			if (other.GetComponent<Collider> ().name == "Cuticle11" || other.GetComponent<Collider> ().name == "Cuticle12" || other.GetComponent<Collider> ().name == "Cuticle2" ||
				other.GetComponent<Collider> ().name == "Cuticle41" || other.GetComponent<Collider> ().name == "Cuticle42" || other.GetComponent<Collider> ().name == "Cuticle5") {
				countForSound++;
				if (countForSound == 1) {
					if (!SoundManager.instance.audioSource2.isPlaying) {
						SoundManager.instance.ScissorCut ();
					}
					// Offsets and scales differ per cuticle. Cuticle11 and Cuticle12 use 80×70;
					// the Cuticle41, Cuticle42 and Cuticle5 bursts use 70×65.
					if (other.GetComponent<Collider> ().name == "Cuticle11") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (80f, 70f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-94f, 14f, 0f);
						// The rotation is reset so the burst lines up with the target's parent
						// rather than keeping the prefab's rotation.
						brushFogParticlePositioning.transform.localRotation=Quaternion.Euler(0,0,0);
						// Starts the 1 s cuticle finish, which hides the tool sprite during that
						// time.
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
						// The burst lasts 1 s, as long as the cuticle finish delay.
						Destroy(brushFogParticlePositioning,1f);
						// Turning off this BoxCollider stops stays on any cuticle until
						// HideGameobjectAfterItsDone re-enables it after the delay.
						gameObject.GetComponent<BoxCollider> ().enabled = false;
					} else if (other.GetComponent<Collider> ().name == "Cuticle12") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (80f, 70f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-13.2f, 10.5f, 0f);
						brushFogParticlePositioning.transform.localRotation=Quaternion.Euler(0,0,0);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
						Destroy(brushFogParticlePositioning,1f);
						gameObject.GetComponent<BoxCollider> ().enabled = false;
					} else if (other.GetComponent<Collider> ().name == "Cuticle2") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (80f, 70f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-22f, -35f, 0f);
						brushFogParticlePositioning.transform.localRotation=Quaternion.Euler(0,0,0);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
						Destroy(brushFogParticlePositioning,1f);
						gameObject.GetComponent<BoxCollider> ().enabled = false;
					}else if (other.GetComponent<Collider> ().name == "Cuticle41") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (70f, 65f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-73.7f, -18.9f, 0f);
						brushFogParticlePositioning.transform.localRotation=Quaternion.Euler(0,0,0);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
						Destroy(brushFogParticlePositioning,1f);
						gameObject.GetComponent<BoxCollider> ().enabled = false;
					} else if (other.GetComponent<Collider> ().name == "Cuticle42") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (70f, 65f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-26f, -24f, 0f);
						brushFogParticlePositioning.transform.localRotation=Quaternion.Euler(0,0,0);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
						Destroy(brushFogParticlePositioning,1f);
						gameObject.GetComponent<BoxCollider> ().enabled = false;
					}else if (other.GetComponent<Collider> ().name == "Cuticle5") {
						brushFogParticlePositioning = Object.Instantiate (whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3 (70f, 65f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3 (-24.6f, -28.1f, 0f);
						brushFogParticlePositioning.transform.localRotation=Quaternion.Euler(0,0,0);
						StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
						Destroy(brushFogParticlePositioning,1f);
						gameObject.GetComponent<BoxCollider> ().enabled = false;
					}
				}
			}
		}
	}
	/// <summary>
	/// Waits 0.1 s, turns off the magnifier's collider, and shows only FingerOne.
	/// </summary>
	IEnumerator FirstFinger(){
		yield return new WaitForSeconds (0.1f);
		// The path must match the live hierarchy, including the (Clone) suffix of the instantiated
		// panel. GameObject.Find only returns active objects.
		GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = false;
		FingerOne.SetActive (true);
		FingerTwo.SetActive (false);
		FingerThree.SetActive (false);
		FingerFour.SetActive (false);
		FingerFive.SetActive (false);
	}
	/// <summary>
	/// Same as FirstFinger, but shows only FingerTwo.
	/// </summary>
	IEnumerator SecondFinger(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = false;
		FingerOne.SetActive (false);
		FingerTwo.SetActive (true);
		FingerThree.SetActive (false);
		FingerFour.SetActive (false);
		FingerFive.SetActive (false);
	}
	/// <summary>
	/// Same as FirstFinger, but shows only FingerThree.
	/// </summary>
	IEnumerator ThirdFinger(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = false;
		FingerOne.SetActive (false);
		FingerTwo.SetActive (false);
		FingerThree.SetActive (true);
		FingerFour.SetActive (false);
		FingerFive.SetActive (false);
	}
	/// <summary>
	/// Same as FirstFinger, but shows only FingerFour.
	/// </summary>
	IEnumerator FourthFinger(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = false;
		FingerOne.SetActive (false);
		FingerTwo.SetActive (false);
		FingerThree.SetActive (false);
		FingerFour.SetActive (true);
		FingerFive.SetActive (false);
	}
	/// <summary>
	/// Same as FirstFinger, but shows only FingerFive.
	/// </summary>
	IEnumerator FifthFinger(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = false;
		FingerOne.SetActive (false);
		FingerTwo.SetActive (false);
		FingerThree.SetActive (false);
		FingerFour.SetActive (false);
		FingerFive.SetActive (true);
	}
}
