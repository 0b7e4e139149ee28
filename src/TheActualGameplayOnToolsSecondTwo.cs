/*
 * Drives what happens when a treatment tool touches a problem on the character. This component
 * sits on the tool's trigger collider, and that collider's own name selects which branch runs in
 * OnTriggerStay and OnTriggerExit. While the tool overlaps a matching problem, it plays a sound
 * once per contact, fades the problem's sprite toward zero alpha or advances a sprite sequence,
 * spawns effects and shows the character's alternate face. On exit it freezes the fade at its
 * current alpha and restores the face. When a problem is finished, HideGameobjectAfterItsDone
 * waits, releases any star particle, hides the problem and resets count so the next problem can
 * trigger.
 */
using UnityEngine;
using System.Collections;


public class TheActualGameplayOnToolsSecondTwo  : MonoBehaviour
{

	/// <summary>
	/// Overwritten on every OnTriggerStay frame of a fading contact with the problem object being
	/// touched.
	/// </summary>
	public GameObject problemToBeSolvedByRemovingAlpha;
	/// <summary>
	/// Prefab attached as a child of the problem once its alpha reaches 0.2 or less, for the ice
	/// pack and vacuum tools.
	/// </summary>
	public GameObject particleEffectOnTeeth;
	public GameObject sprayParticle;
	public GameObject brushFogParticle;
	/// <summary>
	/// Prefab placed beside bone problems by the ointment and bone plate tools; its instance is
	/// also kept in brushFogParticlePositioning.
	/// </summary>
	public GameObject whitegoo;
	//gameobject variables 
	private GameObject particleSystemPositioningGameobject;
	private GameObject sprayParticlePositioning;
	/// <summary>
	/// Holds whichever effect instance was spawned last, fog or goo. The vacuum branch of
	/// OnTriggerExit destroys it, so a fog instance lasts only while the vacuum stays on the
	/// problem.
	/// </summary>
	private GameObject brushFogParticlePositioning;
	/// <summary>
	/// One-shot guard for the alpha-threshold completion: set to 1 when the particle and coroutine
	/// start, and back to 0 at the end of HideGameobjectAfterItsDone. The tweezer, ointment, plate
	/// and needle paths start the coroutine without checking it.
	/// </summary>
	private int count;
	/// <summary>
	/// Counts OnTriggerStay calls since the last OnTriggerExit, so logic gated on the value 1 runs
	/// only on the first frame of each contact.
	/// </summary>
	private int countForSound;
	/// <summary>
	/// Progress flags for the two needle stitch sequences. As fields they keep their values across
	/// separate contacts, and this class never resets them.
	/// </summary>
	private bool step1;
	private bool step2;
	private bool step3;
	private bool step4;
	private bool step5;
	private bool step6;
	private bool step7;
	private bool step8;
	private bool step9;
	private bool step10;
	private GameObject needleWithChocolate;
	public GameObject BrokenBonesBug;
	public GameObject gameObjectTodrag;


	private RaycastHit hit;

	/// <summary>
	/// Cached in Start and enabled just before playing in the tweezer branch.
	/// </summary>
	private  Animator TweezerBugAnim1;
	private  Animator TweezerBugAnim2;
	private  Animator XrayBugAnim;
	public GameObject TweezerBug1;
	public GameObject TweezerBug2;
	public GameObject XrayBug;

	public GameObject RednessBug1;
	public GameObject RednessBug2;
	public GameObject CutBug5;
	public GameObject CutBug10;

	public GameObject IceEffect;


	void Update()
	{
		
	}

	/// <summary>
	/// TweezerBug1, TweezerBug2 and IceEffect must be assigned in the inspector, or these calls
	/// throw before any contact happens.
	/// </summary>
	void Start()
	{
		TweezerBugAnim1 = TweezerBug1.GetComponent<Animator>();
		TweezerBugAnim2 = TweezerBug2.GetComponent<Animator>();
		IceEffect.SetActive(false);
	}

	/// <summary>
	/// Resetting countForSound makes the next entry count as a new contact. Every tool except the
	/// scissors stops looping the shared audio source. For fading tools, setting the tween's from
	/// and to both to the current alpha holds the sprite at its partly faded level instead of
	/// letting it finish at zero.
	/// </summary>
	void OnTriggerExit(Collider other)
	{

		IceEffect.SetActive(false);
		countForSound = 0;
		if (GetComponent<Collider>().name == "ScissorPartToBeUsed")
		{

		}
		else
		{
			SoundManager.instance.audioSource2.loop = false;
		}
		if (GetComponent<Collider>().name == "VaccumBugPartToBeUsed")
		{
			faceChangeExit();
			Destroy(brushFogParticlePositioning);
			if (other.GetComponent<Collider>().name == "WhitenessBug1" || other.GetComponent<Collider>().name == "WhitenessBug2")
			{
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
			}
		}
		else if (GetComponent<Collider>().name == "IcePackBugPartToBeUsed")
		{
			faceChangeExit();
			IceEffect.SetActive(false);
			if (other.GetComponent<Collider>().name == "SwellBug")
			{
				IceEffect.SetActive(false);
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
			}
		}
		else if (GetComponent<Collider>().name == "BoneOintmentBugPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "BoneRednessBug1" || other.GetComponent<Collider>().name == "BoneRednessBug2")
			{
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
			}
		}
		else if (GetComponent<Collider>().name == "TweezerCottonBugPartToBeUsed")
		{
		}
		else if (GetComponent<Collider>().name == "SurgicalNeedleBugPartToBeUsed")
		{
			faceChangeExit();
		}
	}

	/// <summary>
	/// Waits 0.1 s for the needle and 2 s for every other tool. A problem tagged "Stars" has its
	/// first child particle played and moved to the tool's grandparent. Moving it before the
	/// SetActive(false) keeps it playing, because deactivating the problem would also deactivate
	/// its children. The needle path never disables the problem. The default path disables it only
	/// when it has a child, which the spawned particle provides for the ice pack and vacuum tools.
	/// </summary>
	IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled)
	{

		// The tweezer and plate tools hide their parent's sprite during the wait and show it again
		// at the end.
		if (GetComponent<Collider>().name == "TweezerCottonBugPartToBeUsed" || GetComponent<Collider>().name == "BonePlateBugPartToBeUsed")
		{
			transform.parent.GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GetComponent<Collider>().name == "SurgicalNeedleBugPartToBeUsed")
		{
			yield return new WaitForSeconds(0.1f);
			if (toBeDisabled.transform.childCount > 0 && toBeDisabled.tag == "Stars")
			{
				toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
				toBeDisabled.transform.GetChild(0).parent = transform.parent.parent;
			}
			faceChangeExit();
			count = 0;
		}
		else if (GetComponent<Collider>().name == "BonePlateBugPartToBeUsed")
		{
			yield return new WaitForSeconds(2f);
			if (toBeDisabled.transform.childCount > 0 && toBeDisabled.tag == "Stars")
			{
				toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
				toBeDisabled.transform.GetChild(0).parent = transform.parent.parent;
				toBeDisabled.SetActive(false);
				// A hard-coded hierarchy path; GameObject.Find returns null if the path or any
				// object on it is inactive, and the SetActive call then throws.
				GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/BrokenBonesSceneThird/Problems/Ring31").SetActive(false);
			}
			faceChangeExit();
			count = 0;
		}
		else
		{
			yield return new WaitForSeconds(2f);
			if (toBeDisabled.transform.childCount > 0)
			{
				if (toBeDisabled.tag == "Stars")
				{
					toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
					toBeDisabled.transform.GetChild(0).parent = transform.parent.parent;
					toBeDisabled.SetActive(false);
				}
				else
				{
					toBeDisabled.SetActive(false);
				}
			}

			faceChangeExit();
			count = 0;
		}


		// Re-enables the box collider that the tweezer branch disabled on first contact. Each
		// tweezer bug is hidden only once its matching redness bug is no longer active in the
		// hierarchy.
		if (GetComponent<Collider>().name == "TweezerCottonBugPartToBeUsed")
		{
			transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			GetComponent<BoxCollider>().enabled = true;
			if (RednessBug1.activeInHierarchy == false)
			{
				TweezerBug1.SetActive(false);
			}
			if (RednessBug2.activeInHierarchy == false)
			{
				TweezerBug2.SetActive(false);
			}
		}
		else if (GetComponent<Collider>().name == "BonePlateBugPartToBeUsed")
		{
			transform.parent.GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	/// <summary>
	/// Runs every physics step while the tool overlaps another collider. The other collider's name
	/// must match the listed problem names exactly, or nothing happens.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (GetComponent<Collider>().name == "IcePackBugPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "SwellBug")
			{
				faceChange();
				countForSound = countForSound + 1;
				// The sound plays only on the first frame of a contact, and only if audioSource2
				// is not already busy.
				if (countForSound == 1 && !SoundManager.instance.audioSource2.isPlaying)
				{
					SoundManager.instance.IcePack();
				}
				IceEffect.SetActive(true);
				// Each frame restarts the tween from the current alpha to zero, so fading
				// progresses only while contact lasts. For example, if one step leaves alpha at
				// 0.5, the next step tweens from 0.5 to 0.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0f;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();
				problemToBeSolvedByRemovingAlpha = other.gameObject;
				// Once alpha reaches 0.2 or less while count is 0, a particle is attached and
				// completion starts. Setting count to 1 blocks repeats until the coroutine resets
				// it.
				if (other.GetComponent<Collider>().GetComponent<SpriteRenderer>().color.a <= 0.2f
				    && count == 0)
				{
					count = count + 1;
					particleSystemPositioningGameobject = Instantiate(particleEffectOnTeeth);
					particleSystemPositioningGameobject.transform.parent = other.transform;
					particleSystemPositioningGameobject.transform.localPosition = new Vector3(-0.07f, 0.06f, 8.817115e-06f);
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				}
			}
		}
		else if (GetComponent<Collider>().name == "TweezerCottonBugPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "RednessBug1" || other.GetComponent<Collider>().name == "RednessBug2")
			{
				countForSound = countForSound + 1;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.TweezerCotton();
					}
					if (other.GetComponent<Collider>().name == "RednessBug1")
					{
						faceChange();
						
						// Disabling the tool's box collider stops further trigger callbacks for it
						// until HideGameobjectAfterItsDone re-enables it.
						TweezerBugAnim1.enabled = true;
						TweezerBugAnim1.Play("TweezerBug1");
						GetComponent<BoxCollider>().enabled = false;
					}
					else if (other.GetComponent<Collider>().name == "RednessBug2")
					{
						faceChange();
						
						TweezerBugAnim2.enabled = true;
						TweezerBugAnim2.Play("TweezerBug2");
						GetComponent<BoxCollider>().enabled = false;
					}
				}
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0f;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();
				problemToBeSolvedByRemovingAlpha = other.gameObject;

				// Starts on the same call as the first-frame animation, with no alpha threshold
				// and no count check.
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
			}
		}
		else if (GetComponent<Collider>().name == "VaccumBugPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "WhitenessBug1" || other.GetComponent<Collider>().name == "WhitenessBug2")
			{
				countForSound = countForSound + 1;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.VaccumCleaner();
					}
					if (other.GetComponent<Collider>().name == "WhitenessBug1")
					{
						faceChange();
						// Fog is parented to the tool's parent so it moves with the tool; only its
						// local offset differs per bug.
						brushFogParticlePositioning = Instantiate(brushFogParticle);
						brushFogParticlePositioning.transform.parent = transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3(-0.77f, 4.46f, 0f);
						brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -54f);
					}
					else if (other.GetComponent<Collider>().name == "WhitenessBug2")
					{
						faceChange();
						brushFogParticlePositioning = Instantiate(brushFogParticle);
						brushFogParticlePositioning.transform.parent = transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3(-0.91f, 4.47f, 0f);
						brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -54f);
					}
				}
				
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0f;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();
				problemToBeSolvedByRemovingAlpha = other.gameObject;
				if (other.GetComponent<Collider>().GetComponent<SpriteRenderer>().color.a <= 0.2f
				    && count == 0)
				{
					count = count + 1;
					particleSystemPositioningGameobject = Instantiate(particleEffectOnTeeth);
					particleSystemPositioningGameobject.transform.parent = other.transform;
					if (other.GetComponent<Collider>().name == "WhitenessBug1")
					{
						// The particle's local offset is chosen per bug; any other name leaves it
						// at the prefab's own position.
						particleSystemPositioningGameobject.transform.localPosition = new Vector3(0.01447146f, -0.06212182f, 0.00002148542f);
					}
					else if (other.GetComponent<Collider>().name == "WhitenessBug2")
					{
						particleSystemPositioningGameobject.transform.localPosition = new Vector3(0.01926539f, 0.009999906f, 0.00002148542f);
					}
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				}
			}
		}
		else if (GetComponent<Collider>().name == "BoneOintmentBugPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "BoneRednessBug1" || other.GetComponent<Collider>().name == "BoneRednessBug2")
			{
				countForSound = countForSound + 1;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.Apply();
					}
					if (other.GetComponent<Collider>().name == "BoneRednessBug1")
					{
						// Goo is placed as a sibling of the problem rather than its child, with a
						// per-bug offset.
						brushFogParticlePositioning = Instantiate(whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3(50f, 50f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3(-171f, 27f, 0f);
						brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, 0);
					}
					else if (other.GetComponent<Collider>().name == "BoneRednessBug2")
					{
						brushFogParticlePositioning = Instantiate(whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3(50f, 50f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3(-172f, 75.1f, 0f);
						brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, 0);
					}
					// The ointment finishes on the first frame of contact; there is no fade
					// threshold.
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				}
			}
		}
		else if (GetComponent<Collider>().name == "BonePlateBugPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "BrokenBoneBug1")
			{
				// Hides the blue x-ray on every contact frame. The first frame also reveals
				// BrokenBoneBug2 and starts completion.
				GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/character/Problems/BlueXray").GetComponent<SpriteRenderer>().enabled = false;
				countForSound = countForSound + 1;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.Apply();
					}
					if (other.GetComponent<Collider>().name == "BrokenBoneBug1")
					{
						brushFogParticlePositioning = Instantiate(whitegoo);
						brushFogParticlePositioning.transform.parent = other.transform.parent;
						brushFogParticlePositioning.transform.localScale = new Vector3(60f, 50f, 1f);
						brushFogParticlePositioning.transform.localPosition = new Vector3(26.7f, -68.2f, 0f);
						brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -10f);
						GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/BrokenBonesSceneThird/Problems/BrokenBoneBug2").GetComponent<SpriteRenderer>().enabled = true;
					}
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				}
			}
		}
		else if (GetComponent<Collider>().name == "SurgicalNeedleBugPartToBeUsed")
		{
			// CutBug5 and CutBug10 are absent from this list; they only display the stage sprites.
			if (other.GetComponent<Collider>().name == "CutBug1" || other.GetComponent<Collider>().name == "CutBug2" || other.GetComponent<Collider>().name == "CutBug3" || other.GetComponent<Collider>().name == "CutBug4" || other.GetComponent<Collider>().name == "CutBug6" || other.GetComponent<Collider>().name == "CutBug7" || other.GetComponent<Collider>().name == "CutBug8" || other.GetComponent<Collider>().name == "CutBug9")
			{
				faceChange();

				countForSound = countForSound + 1;

				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.Apply();
					}
					if (other.GetComponent<Collider>().name == "CutBug1" || other.GetComponent<Collider>().name == "CutBug2" || other.GetComponent<Collider>().name == "CutBug3" || other.GetComponent<Collider>().name == "CutBug4")
					{
						// Each first-frame touch on CutBug1–4 re-runs this chain from the top.
						// Flags set on earlier touches carry over, so CutBug5's sprite advances
						// and the colliders move on to the next cut. For example, a touch on
						// CutBug2 after step2 is set shows "14", sets step3, turns off CutBug2's
						// collider and turns on CutBug3's. After step5, the touched bug completes.
						step1 = true;

						if (step1)
						{
							CutBug5.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("13");
							step2 = true;
						}
						if (step2)
						{
							GameObject.Find("CutBug1").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug2").GetComponent<Collider>().enabled = true;

							if (other.GetComponent<Collider>().name == "CutBug2")
							{
								CutBug5.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("14");
								step3 = true;
							}
						}
						if (step3)
						{
							GameObject.Find("CutBug2").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug3").GetComponent<Collider>().enabled = true;

							if (other.GetComponent<Collider>().name == "CutBug3")
							{
								CutBug5.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("15");
								step4 = true;
							}
						}
						if (step4)
						{
							GameObject.Find("CutBug3").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug4").GetComponent<Collider>().enabled = true;
							if (other.GetComponent<Collider>().name == "CutBug4")
							{
								CutBug5.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("16");
								step5 = true;
							}
						}
						if (step5)
						{
							GameObject.Find("CutBug4").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug5").GetComponent<Collider>().enabled = false;

							StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
						}
					}
						
					else if (other.GetComponent<Collider>().name == "CutBug6" || other.GetComponent<Collider>().name == "CutBug7" || other.GetComponent<Collider>().name == "CutBug8" || other.GetComponent<Collider>().name == "CutBug9")
					{
						// The same chain for CutBug6–9, driving CutBug10's sprite and using step6
						// to step10.
						step6 = true;
						if (step6)
						{
							CutBug10.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("9");
							step7 = true;
						}
						if (step7)
						{
							GameObject.Find("CutBug6").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug7").GetComponent<Collider>().enabled = true;
							if (other.GetComponent<Collider>().name == "CutBug7")
							{
								CutBug10.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("10");
								step8 = true;
							}
						}
						if (step8)
						{
							GameObject.Find("CutBug7").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug8").GetComponent<Collider>().enabled = true;

							if (other.GetComponent<Collider>().name == "CutBug8")
							{
								CutBug10.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("11");
								step9 = true;
							}
						}
						if (step9)
						{
							GameObject.Find("CutBug8").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug9").GetComponent<Collider>().enabled = true;
							if (other.GetComponent<Collider>().name == "CutBug9")
							{
								CutBug10.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("12");
								step10 = true;
							}
						}
						if (step10)
						{
							GameObject.Find("CutBug9").GetComponent<Collider>().enabled = false;

							GameObject.Find("CutBug10").GetComponent<Collider>().enabled = false;

							StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
						}
					}

				}

			}
		}
	}

	/// <summary>
	/// Picks the face object by the "SelectedCharacterIndex" value in PlayerPrefs. GetInt returns 0
	/// for a missing key, so a missing key or any value outside 1–4 changes nothing.
	/// </summary>
	void faceChange()
	{
		if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter21f").SetActive(true);
		}
		else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter22f").SetActive(true);
		}
		else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter23f").SetActive(true);
		}
		else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter24f").SetActive(true);
		}
	}

	/// <summary>
	/// Called on trigger exit and at the end of HideGameobjectAfterItsDone, so the face reverts
	/// both when the tool leaves and when a problem is finished.
	/// </summary>
	void faceChangeExit()
	{
		if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter21f").SetActive(false);
		}
		else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter22f").SetActive(false);
		}
		else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter23f").SetActive(false);
		}
		else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
		{
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter24f").SetActive(false);
		}
	}
}
