/*
 * Runs the finger-selection view: Start enables the magnifier and places its hint, and each Update
 * checks whether every finger marker is gone. Once none of Finger1 to Finger5 can be found, it
 * shows the next button and saves FourthScene.
 */
using UnityEngine;

public class ToolColliderEnableDisableScriptForCharacterThirdFingers : MonoBehaviour
{
	public GameObject Magnifier;
	public GameObject MagnifierTUT;
	GameObject MagnifierTUTProp;
	public GameObject NextButtonInThird;

	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = true;
		MagnifierTUTProp = Instantiate(MagnifierTUT);
		MagnifierTUTProp.transform.parent = gameObject.transform;
		MagnifierTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0);
		MagnifierTUTProp.transform.localScale = new Vector3(85, 80, 0);
	}
	// Update is called once per frame
	void Update ()
	{
		// The per-finger screens deactivate Problems/Finger1 to Finger5 as they finish, so this
		// check becomes true only after every finger is done.
		if (GameObject.Find ("Finger1") == null && GameObject.Find ("Finger2") == null && GameObject.Find ("Finger3") == null && GameObject.Find ("Finger4") == null && GameObject.Find ("Finger5") == null) {
			// The tools star also needs the MagnifierStar flag saved by the fifth finger screen.
			if (PlayerPrefs.GetInt ("MagnifierStar") == 1 && !GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFifth").activeInHierarchy) {
				GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Star").SetActive (true);
			}
			NextButtonInThird.SetActive (true);
			PlayerPrefs.SetInt ("FourthScene", 1);
		}

	}
}
