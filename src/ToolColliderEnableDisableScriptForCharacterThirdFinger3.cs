/*
 * Guides the player through the third finger as a fixed chain of steps. Start locks the tweezer
 * and foot file and places a magnifier hint; Update then checks the current step flag each frame
 * and, once that step's dirt objects are gone, unlocks the next tool, swaps its hint and lights a
 * star. A piece counts as cleared once GameObject.Find stops returning it, since Find skips
 * destroyed and inactive objects.
 */
using UnityEngine;
using System.Collections;

public class ToolColliderEnableDisableScriptForCharacterThirdFinger3 : MonoBehaviour
{
	public GameObject Magnifier;
	public GameObject TweezerCottonFinger;
	public GameObject FootFile;
	/// <summary>
	/// step1, step3 and step4 each set the next flag before clearing their own, so only one
	/// handover block is checked per frame.
	/// </summary>
	bool step1 = false;
	bool step2 = false;
	bool step3 = false;
	bool step4 = false;
	bool step5 = false;

	public GameObject MagnifierTUT;
	public GameObject TweezerCottonFingerTUT;
	public GameObject FootFileTUT;
	GameObject MagnifierTUTProp;
	GameObject TweezerCottonFingerTUTProp;
	GameObject FootFileTUTProp;

	public GameObject FingerThree;

	// Use this for initialization
	void Start ()
	{
		// These colliders stay off until their step in Update turns them back on, so the tools
		// cannot be used out of order.
		TweezerCottonFinger.GetComponent<BoxCollider>().enabled = false;
		FootFile.GetComponent<BoxCollider>().enabled = false;
		MagnifierTUTProp = Instantiate(MagnifierTUT);
		MagnifierTUTProp.transform.parent = gameObject.transform;
		MagnifierTUTProp.transform.localPosition = new Vector3(-107f, 193f, 0);
		MagnifierTUTProp.transform.localScale = new Vector3(85, 80, 0);
		step1 = true;

	}
	// Update is called once per frame
	void Update ()
	{
		if (step1 == true) {
			// This block runs on the first frame after Start, so the magnifier hint from Start is
			// replaced almost at once by the tweezer hint.
			TweezerCottonFinger.GetComponent<BoxCollider> ().enabled = true;
			TweezerCottonFinger.GetComponent<SpriteRenderer> ().color = Color.white;
			TweezerCottonFingerTUTProp = Instantiate (TweezerCottonFingerTUT);
			TweezerCottonFingerTUTProp.transform.parent = transform;
			TweezerCottonFingerTUTProp.transform.localPosition = new Vector3 (-25, 261, 0);
			TweezerCottonFingerTUTProp.transform.localScale = new Vector3 (80f, 75f, 0f);
			Destroy (MagnifierTUTProp);
			step3 = true;
			step1 = false;

		}
		// Both dirt pieces must be gone; while either one remains, the foot file stays locked and
		// this check repeats on later frames.
		if (step3 == true && GameObject.Find("DirtNail31") == null && GameObject.Find("DirtNail32") == null) {

			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenThird/character3/Toolss3/Star1").SetActive (true);
			FootFile.GetComponent<BoxCollider> ().enabled = true;
			FootFile.GetComponent<SpriteRenderer> ().color = Color.white;
			FootFileTUTProp = Instantiate (FootFileTUT);
			FootFileTUTProp.transform.parent = transform;
			FootFileTUTProp.transform.localPosition = new Vector3 (-25, 261, 0);
			FootFileTUTProp.transform.localScale = new Vector3 (80f, 75f, 0f);
			Destroy (TweezerCottonFingerTUTProp);
			step4 = true;
			step3 = false;
		}

		// Final step: hides this finger's problem marker, turns the overview magnifier back on,
		// saves progress and starts the timed close.
		if (step4 == true && GameObject.Find ("BrownLayer3") == null) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenThird/character3/Toolss3/Star2").SetActive (true);
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger3").SetActive (false);
			Destroy (FootFileTUTProp);
			step5 = true;
			step4 = false;
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider> ().enabled = true;
			StartCoroutine (CloseFingerScreen ());
			// The saved value is the finger number.
			PlayerPrefs.SetInt ("FingerScreen3", 3);
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star3").SetActive (true);
		}
			
	}

	IEnumerator CloseFingerScreen ()
	{
		// After three seconds FingerThree is hidden, and an interstitial is shown unless the
		// NOADSFootDoctor pref equals 1.
		yield return new WaitForSeconds (3);
		FingerThree.SetActive (false);
		if (PlayerPrefs.GetInt ("NOADSFootDoctor") != 1) {
			gameplayProperties.instance.ShowInterstitial ();
			print ("ShowInterstitial");
		}
	}
}
