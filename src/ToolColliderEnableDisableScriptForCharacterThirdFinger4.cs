/*
 * Runs the fourth finger's tutorial as three chained steps: clipper, then foot file, then cuticle
 * remover. Start locks all three tools and places a magnifier hint. Each Update block waits until
 * GameObject.Find no longer returns that step's target objects, then lights the matching star
 * under Toolss4, unlocks the next tool and replaces the hint. When both cuticles are gone, this
 * finger's problem marker is hidden, progress is saved, and a coroutine closes the screen.
 */
using UnityEngine;
using System.Collections;

public class ToolColliderEnableDisableScriptForCharacterThirdFinger4 : MonoBehaviour
{
	public GameObject Magnifier;
	public GameObject NailClipper;
	public GameObject FootFile;
	public GameObject CuticleRemover;

	/// <summary>
	/// Flags advance step1 to step2 to step3 to step5; each handover sets the next flag before
	/// clearing its own.
	/// </summary>
	bool step1 = false;
	bool step11 = false;
	bool step2 = false;
	bool step3 = false;
	bool step4 = false;
	bool step5 = false;
	public GameObject MagnifierTUT;
	public GameObject NailClipperTUT;
	public GameObject FootFileTUT;
	public GameObject CuticleRemoverTUT;
	GameObject MagnifierTUTProp;
	GameObject NailClipperTUTProp;
	GameObject FootFileTUTProp;
	GameObject CuticleRemoverTUTProp;
	int count;
	public GameObject FingerFour;
	// Use this for initialization
	void Start ()
	{
		// All three tools start unclickable, and Update enables them one at a time.
		NailClipper.GetComponent<BoxCollider>().enabled = false;
		FootFile.GetComponent<BoxCollider>().enabled = false;
		CuticleRemover.GetComponent<BoxCollider>().enabled = false;
		MagnifierTUTProp = Instantiate(MagnifierTUT);
		MagnifierTUTProp.transform.parent = gameObject.transform;
		MagnifierTUTProp.transform.localPosition = new Vector3(-107f, 193f, 0);
		MagnifierTUTProp.transform.localScale = new Vector3(85, 80, 0);
		step1 = true;
		
	}
	// Update is called once per frame
	void Update ()
	{
		// True only on the first frame, so the clipper is unlocked straight away and the magnifier
		// hint is replaced by the clipper hint.
		if (step1 == true) {
			NailClipper.GetComponent<BoxCollider> ().enabled = true;
			NailClipper.GetComponent<SpriteRenderer> ().color = Color.white;
			NailClipperTUTProp = Instantiate (NailClipperTUT);
			NailClipperTUTProp.transform.parent = transform;
			// Every tool hint on this screen uses the same local position and scale, so each new
			// arrow appears where the previous one was destroyed.
			NailClipperTUTProp.transform.localPosition = new Vector3 (-25, 261, 0);
			NailClipperTUTProp.transform.localScale = new Vector3 (80f, 75f, 0f);
			Destroy (MagnifierTUTProp);
			step2 = true;
			step1 = false;
		}

		// ExtraNail4 vanishing from Find is what earns Star1 and unlocks the foot file.
		if (step2 == true && GameObject.Find ("ExtraNail4") == null) {

			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFourth/character4/Toolss4/Star1").SetActive (true);
			FootFile.GetComponent<BoxCollider> ().enabled = true;
			FootFile.GetComponent<SpriteRenderer> ().color = Color.white;
			FootFileTUTProp = Instantiate (FootFileTUT);
			FootFileTUTProp.transform.parent = transform;
			FootFileTUTProp.transform.localPosition = new Vector3 (-25, 261, 0);
			FootFileTUTProp.transform.localScale = new Vector3 (80f, 75f, 0f);
			Destroy (NailClipperTUTProp);
			step3 = true;
			step2 = false;
		}

		// With BrownLayer4 gone, Star2 is lit and the cuticle remover becomes usable.
		if (step3 == true && GameObject.Find("BrownLayer4") == null) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFourth/character4/Toolss4/Star2").SetActive (true);
			CuticleRemover.GetComponent<BoxCollider>().enabled = true;
			CuticleRemover.GetComponent<SpriteRenderer> ().color = Color.white;
			CuticleRemoverTUTProp = Instantiate(CuticleRemoverTUT);
			CuticleRemoverTUTProp.transform.parent = transform;
			CuticleRemoverTUTProp.transform.localPosition = new Vector3(-25, 261, 0);
			CuticleRemoverTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);
			Destroy(FootFileTUTProp);
			step5 = true;
			step3 = false;
		}

		// Both cuticles must be gone before the finger is marked done.
		if (step5 == true && GameObject.Find ("Cuticle41") == null && GameObject.Find ("Cuticle42") == null) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFourth/character4/Toolss4/Star3").SetActive (true);
			// Hiding Problems/Finger4 is one of the conditions the all-fingers screen waits for
			// before it shows the next button.
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger4").SetActive (false);
			Destroy (CuticleRemoverTUTProp);
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider> ().enabled = true;
			StartCoroutine (CloseFingerScreen ());
			// Saved progress key for this finger; the stored value is the finger number.
			PlayerPrefs.SetInt ("FingerScreen4", 4);
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star4").SetActive (true);
			step5 = false;
		}
			
	}

	IEnumerator CloseFingerScreen ()
	{
		// Three seconds after the last step FingerFour is hidden; the interstitial is skipped when
		// NOADSFootDoctor equals 1.
		yield return new WaitForSeconds (3);
		FingerFour.SetActive (false);
		if (PlayerPrefs.GetInt ("NOADSFootDoctor") != 1) {
			gameplayProperties.instance.ShowInterstitial ();
			print ("ShowInterstitial");
		}
	}
}
