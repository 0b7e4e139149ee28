/*
 * Runs the fifth finger's tutorial in two steps: tweezer, then cuticle remover. Start locks both
 * tools and places a magnifier hint. Update unlocks the tweezer on the first frame, waits until
 * three dirt objects are gone, then unlocks the cuticle remover. When Cuticle5 is gone, the last
 * block lights the stars, hides the finger marker and saves both this finger's progress and the
 * MagnifierStar flag that the all-fingers screen reads.
 */
using UnityEngine;
using System.Collections;

public class ToolColliderEnableDisableScriptForCharacterThirdFinger5 : MonoBehaviour
{
	public GameObject Magnifier;
	public GameObject TweezerCottonFinger;
	public GameObject CuticleRemover;

	/// <summary>
	/// Only step1, step2 and step5 drive the flow here; step2 hands over directly to step5.
	/// </summary>
	bool step1 = false;
	bool step11 = false;
	bool step2 = false;
	bool step3 = false;
	bool step4 = false;
	bool step5 = false;
	public GameObject MagnifierTUT;
	public GameObject TweezerCottonFingerTUT;
	public GameObject CuticleRemoverTUT;
	GameObject MagnifierTUTProp;
	GameObject TweezerCottonFingerTUTProp;
	GameObject CuticleRemoverTUTProp;
	int count;

	public GameObject FingerFive;
	// Use this for initialization
	void Start ()
	{
		// Both tools stay locked until Update enables them in order.
		TweezerCottonFinger.GetComponent<BoxCollider>().enabled = false;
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
		// Fires on the first frame after Start, swapping the magnifier hint for the tweezer hint.
		if (step1 == true) {
			TweezerCottonFinger.GetComponent<BoxCollider>().enabled = true;
			TweezerCottonFinger.GetComponent<SpriteRenderer> ().color = Color.white;
			TweezerCottonFingerTUTProp = Instantiate(TweezerCottonFingerTUT);
			TweezerCottonFingerTUTProp.transform.parent = transform;
			TweezerCottonFingerTUTProp.transform.localPosition = new Vector3(-25, 261, 0);
			TweezerCottonFingerTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);
			Destroy(MagnifierTUTProp);
			step2 = true;
			step1 = false;
		}
		// All three dirt pieces must be missing from Find; with DirtNail52 still present, for
		// example, the cuticle remover stays locked.
		if (step2 == true && GameObject.Find("DirtNail51") == null && GameObject.Find("DirtNail52") == null && GameObject.Find("DirtNail53") == null) {
			
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFifth/character5/Toolss5/Star1").SetActive (true);
			CuticleRemover.GetComponent<BoxCollider>().enabled = true;
			CuticleRemover.GetComponent<SpriteRenderer> ().color = Color.white;
			CuticleRemoverTUTProp = Instantiate(CuticleRemoverTUT);
			CuticleRemoverTUTProp.transform.parent = transform;
			CuticleRemoverTUTProp.transform.localPosition = new Vector3(-25, 261, 0);
			CuticleRemoverTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);
			Destroy(TweezerCottonFingerTUTProp);
			step5 = true;
			step2 = false;
		}
		// A single cuticle object decides when this finger is finished.
		if (step5 == true && GameObject.Find ("Cuticle5") == null) {
			
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFifth/character5/Toolss5/Star2").SetActive (true);
			// Hiding Problems/Finger5 counts toward the all-fingers check that shows the next
			// button.
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger5").SetActive (false);
			Destroy (CuticleRemoverTUTProp);
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider> ().enabled = true;
			StartCoroutine (CloseFingerScreen ());
			PlayerPrefs.SetInt ("FingerScreen5", 5);
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star5").SetActive (true);
			// MagnifierStar = 1 is the condition under which
			// ToolColliderEnableDisableScriptForCharacterThirdFingers lights the tools star; it is
			// kept in PlayerPrefs, so it persists between sessions.
			PlayerPrefs.SetInt ("MagnifierStar", 1);
			step5 = false;
		}
			
	}

	IEnumerator CloseFingerScreen ()
	{
		// This finger waits two seconds, one less than fingers three and four, before hiding
		// FingerFive and possibly showing an ad.
		yield return new WaitForSeconds (2);
		FingerFive.SetActive (false);
		if (PlayerPrefs.GetInt ("NOADSFootDoctor") != 1) {
			gameplayProperties.instance.ShowInterstitial ();
			print ("ShowInterstitial");
		}
	}
}
