/*
 * Handles a draggable tool sprite in the third character's gameplay panel. Start records the
 * tool's rest position. The pick-up handlers enlarge the tool and change its sprite sorting order,
 * and the Magnifier also shows one finger target. The release handler shrinks the tool back, stops
 * the second sound source, resets the sorting order after a delay and tweens the tool back to its
 * rest position. While the home button panel is active, Update switches off the NGUI drag
 * component, and the pick-up and release handlers skip their scale and finger changes. Finger and
 * Star objects under the character's Problems node are looked up by full hierarchy path on every
 * call.
 */
using UnityEngine;
using MyJSONfromGitHub_Namespace;
using P31.Rest;

public class MovementOfToolsThird : MonoBehaviour 
{

	/// <summary>
	/// Local position captured in Start and used as the tween target on every release, so the tool
	/// always glides back here. Moving the object before Start runs changes where it returns to.
	/// </summary>
	private Vector3 initialPos;
	/// <summary>
	/// Local position at the moment of release. It becomes the tween's start point, so the return
	/// animation begins exactly where the tool was dropped instead of jumping first.
	/// </summary>
	private Vector3 finalPos;
	
	
	private float MousePositionOffsetZ;
	private bool checkForReleaseOfTouch;

	TheActualGameplayOnToolsThird toolOfGameplay;
	int countCheckForInstantiatingTutorialOnceOnly;

	bool anotherCheck;


	/// <summary>
	/// Must be assigned, because Update reads it every frame. While it is active in the hierarchy,
	/// dragging is disabled and both pick-up handlers and the scale part of the release handler do
	/// nothing.
	/// </summary>
	public GameObject HomeButtonPanel;
	/// <summary>
	/// Runs once before the first Update, so initialPos holds the position the tool has in the
	/// scene or prefab, not a position reached by dragging.
	/// </summary>
	void Start()
	{
		initialPos = transform.localPosition;
	}
	
	
	public void whenDraggingThisGameobject()
	{
		checkForReleaseOfTouch = true;
	}
	
	/// <summary>
	/// Sets the drag component's enabled state every frame from the panel's state, so opening or
	/// closing the home panel takes effect within one frame. GetComponent runs each frame, and the
	/// object needs a UIDragObject or this throws.
	/// </summary>
	void Update()
	{	
		if(HomeButtonPanel.activeInHierarchy)
		{
			gameObject.GetComponent<UIDragObject> ().enabled = false;
		}
		else
		{
			gameObject.GetComponent<UIDragObject> ().enabled = true;
		}
	}
	
	void OnTriggerStayDontUSE()
	{
		if(checkForReleaseOfTouch == true && countCheckForInstantiatingTutorialOnceOnly == 0)
		{
			anotherCheck = false;
			Debug.Log (gameObject.name);

			if(gameObject.name == "Magnifier")
			{
			}
			else if(gameObject.name == "NailClipper")
			{
			}
			else if(gameObject.name == "TweezerCottonFinger")
			{
			}
			else if(gameObject.name == "FootFile")
			{
			}
			else if(gameObject.name == "CuticleRemover")
			{
			}
			countCheckForInstantiatingTutorialOnceOnly ++;
		}
	}
	
	/// <summary>
	/// Runs 0.2 s after release and clears and stops the second audio source once more, so a clip
	/// assigned to it during that window is stopped too.
	/// </summary>
	void stopSoundAgainIfNotStoppedBefore ()
	{
		SoundManager.instance.audioSource2.clip = null;
		SoundManager.instance.audioSource2.Stop();
	}
	/// <summary>
	/// Restores the tool after a drop. Unless the home panel is active, it first resets the scale
	/// by tool name, and for the Magnifier it also updates the fingers. Whatever the panel's state,
	/// it then stops sound, schedules a sorting-order reset after 0.5 s and starts a 0.7 s tween
	/// from the drop point back to initialPos.
	/// </summary>
	public void ReleaseAndReposition()
	{
		if (HomeButtonPanel.activeInHierarchy == true) 
		{

		} 
		else 
		{
			// The Magnifier drops to 40x45, smaller than the 50x55 set on pick-up. The star checks
			// run in order Star1 to Star5, and each match overwrites the one before, so the
			// highest active star decides. For example, with Star1 and Star2 active, Finger1 and
			// Finger2 end hidden and Finger3 to Finger5 shown. With Star1 inactive, all five are
			// shown. With Star5 active, none are.
			if (gameObject.name == "Magnifier") {
				gameObject.transform.localScale = new Vector3 (40f, 45f, 0f);
				// Each path starts at the "UI Root" object and includes the "(Clone)" suffix of
				// the spawned panel, so renaming or reparenting any object along the path breaks
				// the lookup.
				if (!GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star1").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (true);
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star1").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (true);
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star2").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (true);
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star3").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (true);
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star4").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (true);
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star5").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
				}
			} else if (gameObject.name == "NailClipper") {
				// The other four named tools return to 60x50 from the 80x65 set on pick-up. An
				// object with any other name keeps its current scale.
				gameObject.transform.localScale = new Vector3 (60f, 50f, 0f);
			} else if (gameObject.name == "TweezerCottonFinger") {
				gameObject.transform.localScale = new Vector3 (60f, 50f, 0f);
			} else if (gameObject.name == "FootFile") {
				gameObject.transform.localScale = new Vector3 (60f, 50f, 0f);
			} else if (gameObject.name == "CuticleRemover") {
				gameObject.transform.localScale = new Vector3 (60f, 50f, 0f);
			}
		}
		anotherCheck = true;

		// Ointment and BandageRoll skip the sound stop, so their audio keeps playing after
		// release. Every other name, the Magnifier included, stops it.
		if (gameObject.name == "Ointment" || gameObject.name == "BandageRoll") 
		{

		} 
		else 
		{
			// The clip is cleared before Stop, so a later Play on this source plays nothing unless
			// a new clip is assigned first.
			SoundManager.instance.audioSource2.clip = null;
			SoundManager.instance.audioSource2.Stop ();

			Invoke ("stopSoundAgainIfNotStoppedBefore", 0.2f);
		}
		// Both resets fire 0.5 s after release, while the 0.7 s return tween is still running.
		// They are invoked by method name as a string, so renaming either target method stops the
		// reset from happening.
		if (gameObject.name == "Magnifier") {
		Invoke ("RefreshSortingOrderLikePreviousItUsedToBe", 0.5f);
		} else {
		Invoke ("RefreshSortingOrderLikePreviousItUsedToBeSecond", 0.5f);
		}

		// Read before the tween is set up, so it is the drop position and not a point partway
		// through the animation.
		finalPos = transform.localPosition;
		gameObject.GetComponent<TweenPosition> ().duration = 0.7f;

		// Rewinds the tween to its start before the endpoints change, so Play runs the full path
		// from the new from value. For example, a drop at (100, -40, 0) with initialPos (0, 0, 0)
		// glides back over 0.7 s.
		gameObject.GetComponent<TweenPosition>().ResetToBeginning();

		gameObject.GetComponent<TweenPosition> ().from = finalPos;
		gameObject.GetComponent<TweenPosition> ().to = initialPos;
		gameObject.GetComponent<TweenPosition> ().Play ();
	}
	
	public void ReleaseAndRepositionAfterTime()
	{
	}
	
	/// <summary>
	/// Pick-up for the non-Magnifier tools. It sets sorting order 6 for whatever object it runs on
	/// and enlarges the four named tools from 60x50 to 80x65. It does nothing while the home panel
	/// is active.
	/// </summary>
	public void IncreaseTheLayerSortingOrder()
	{

		if (HomeButtonPanel.activeInHierarchy == true) 
		{
		} 
		else 
		{
			
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
			if (gameObject.name == "NailClipper") {
				gameObject.transform.localScale = new Vector3 (80f, 65f, 0f);
			} else if (gameObject.name == "TweezerCottonFinger") {
				gameObject.transform.localScale = new Vector3 (80f, 65f, 0f);
			} else if (gameObject.name == "FootFile") {
				gameObject.transform.localScale = new Vector3 (80f, 65f, 0f);
			} else if (gameObject.name == "CuticleRemover") {
				gameObject.transform.localScale = new Vector3 (80f, 65f, 0f);
			}
		}
	}
	/// <summary>
	/// Pick-up for the Magnifier only: it scales to 50x55, sets sorting order 1 and shows exactly
	/// one finger with its BoxCollider enabled. The highest active star picks the finger: Star1
	/// inactive gives Finger1, Star1 gives Finger2, and so on up to Star4 giving Finger5. Star5
	/// leaves none shown. Release then shows all fingers at or after that one.
	/// </summary>
	public void IncreaseTheLayerSortingOrderFirst()
	{
		
		if (HomeButtonPanel.activeInHierarchy == true) {
		} else {
			if (gameObject.name == "Magnifier") {
				gameObject.transform.localScale = new Vector3 (50f, 55f, 0f);
				gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 1;
				if (!GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star1").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (true);
					// A collider's enabled flag is kept while its object is inactive, so the value
					// set here decides whether the finger takes hits when it is shown again.
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").GetComponent<BoxCollider> ().enabled = false;
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star1").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").GetComponent<BoxCollider> ().enabled = false;
				}
				// As with release, later star blocks overwrite earlier ones. With Star1 and Star2
				// active, only Finger3 ends active with its collider enabled.
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star2").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").GetComponent<BoxCollider> ().enabled = false;
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star3").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").GetComponent<BoxCollider> ().enabled = false;
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star4").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (true);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").GetComponent<BoxCollider> ().enabled = true;
				}
				if (GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star5").activeInHierarchy) {
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").GetComponent<BoxCollider> ().enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Magnifier reset to order 1, the same value set on pick-up.
	/// </summary>
	void RefreshSortingOrderLikePreviousItUsedToBe()
	{
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 1;
	}
	 
	/// <summary>
	/// Reset for the other tools to order 7, one above the 6 they get on pick-up.
	/// </summary>
	void RefreshSortingOrderLikePreviousItUsedToBeSecond()
	{
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 7;
	}
}
