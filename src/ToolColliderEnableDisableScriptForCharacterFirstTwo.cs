/*
 * Controls the third five-stage tutorial, on the forCharacterOneThree panel, with nail tools.
 * Update watches for target objects to disappear: a single object in stages one, three and five,
 * and groups in stages two and four. When a stage's targets are all gone, its star turns on, the
 * next tool becomes clickable and tinted white, and the hint clone is replaced. Start must first
 * lock the later tools and spawn the tweezer hint. Flags advance within one Update, so several
 * stages can finish in a single frame, and the last stage saves a flag and reveals the Next
 * button.
 */
using UnityEngine;

public class ToolColliderEnableDisableScriptForCharacterFirstTwo : MonoBehaviour
{

    /// <summary>
    /// Tools in unlock order. tweezerNail's collider is left untouched, so it is the only tool
    /// available at the start.
    /// </summary>
    public GameObject tweezerNail;
    public GameObject footRollerNail;
    public GameObject tweezerCottonNail;
    public GameObject medSprayNail;
    public GameObject bandAidNail;


    /// <summary>
    /// A chain of stage flags. Setting one and clearing the previous keeps at most one active;
    /// step5 remains set after completion.
    /// </summary>
    bool step1;
    bool step2;
    bool step3;
    bool step4;
    bool step5;


    /// <summary>
    /// Hint prefabs. Each is instantiated when its tool becomes the current one.
    /// </summary>
    public GameObject tweezerNailTUT;
    public GameObject footRollerNailTUT;
    public GameObject tweezerCottonNailTUT;
    public GameObject medSprayNailTUT;
    public GameObject bandAidNailTUT;

    /// <summary>
    /// Hint clones. Only the one for the active stage should exist after each swap.
    /// </summary>
    GameObject tweezerNailTUTProp;
    GameObject footRollerNailTUTProp;
    GameObject tweezerCottonNailTUTProp;
    GameObject medSprayNailTUTProp;
    GameObject bandAidNailTUTProp;



    public GameObject NextButton;



    /// <summary>
    /// Disabling four colliders forces the nail to be handled first with the tweezer.
    /// </summary>
    void Start()
    {
        footRollerNail.GetComponent<BoxCollider>().enabled = false;
        tweezerCottonNail.GetComponent<BoxCollider>().enabled = false;
        medSprayNail.GetComponent<BoxCollider>().enabled = false;
        bandAidNail.GetComponent<BoxCollider>().enabled = false;

        step1 = true;
        tweezerNailTUTProp = Instantiate(tweezerNailTUT);
        // The parent is set first because it keeps world position. The local position and scale
        // set next then apply relative to this object.
        tweezerNailTUTProp.transform.parent = gameObject.transform;
        tweezerNailTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
        tweezerNailTUTProp.transform.localScale = new Vector3(85, 80, 0);
    }

    // Update is called once per frame
    void Update()
    {

        if (step1 == true)
        {
            // This stage waits on a single object. GameObject.Find also returns null once Nail is
            // inactive, not only when it is destroyed.
            if (GameObject.Find("Nail") == null)
            {
                // This absolute path depends on the cloned panel's name and the
                // forCharacterOneThree branch. A null result here raises an exception on
                // SetActive.
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneThree/Tools/Star1").SetActive(true);
                footRollerNail.GetComponent<BoxCollider>().enabled = true;
                footRollerNail.GetComponent<SpriteRenderer>().color = Color.white;

                footRollerNailTUTProp = Instantiate(footRollerNailTUT);
                footRollerNailTUTProp.transform.parent = gameObject.transform;
                footRollerNailTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                footRollerNailTUTProp.transform.localScale = new Vector3(85, 80, 0);


                // The old hint is removed only after the foot roller hint has been created.
                Destroy(tweezerNailTUTProp);




                // Because the next flag is set before Update moves on, stage two is checked in the
                // same frame.
                step2 = true;
                step1 = false;
            }
        }

        if (step2 == true)
        {
            // All three green cracks must be absent for the cotton tweezer to unlock.
            if (GameObject.Find("GreenCrack1") == null
              && GameObject.Find("GreenCrack2") == null
              && GameObject.Find("GreenCrack3") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneThree/Tools/Star2").SetActive(true);
                tweezerCottonNail.GetComponent<BoxCollider>().enabled = true;
                tweezerCottonNail.GetComponent<SpriteRenderer>().color = Color.white;

                tweezerCottonNailTUTProp = Instantiate(tweezerCottonNailTUT);
                tweezerCottonNailTUTProp.transform.parent = gameObject.transform;
                tweezerCottonNailTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                tweezerCottonNailTUTProp.transform.localScale = new Vector3(85, 80, 0);

                Destroy(footRollerNailTUTProp);
                step3 = true;
                step2 = false;

            }

        }


        if (step3 == true)
        {
            // The ulcer alone gates the spray.
            if (GameObject.Find("Ulcer") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneThree/Tools/Star3").SetActive(true);
                medSprayNail.GetComponent<BoxCollider>().enabled = true;
                medSprayNail.GetComponent<SpriteRenderer>().color = Color.white;

                medSprayNailTUTProp = Instantiate(medSprayNailTUT);
                medSprayNailTUTProp.transform.parent = gameObject.transform;
                medSprayNailTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                medSprayNailTUTProp.transform.localScale = new Vector3(85, 80, 0);

                Destroy(tweezerCottonNailTUTProp);


                step4 = true;
                step3 = false;
            }

        }

        if (step4 == true)
        {
            if (GameObject.Find("NailRedness1") == null
              && GameObject.Find("NailRedness2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneThree/Tools/Star4").SetActive(true);
                bandAidNail.GetComponent<BoxCollider>().enabled = true;
                bandAidNail.GetComponent<SpriteRenderer>().color = Color.white;

                bandAidNailTUTProp = Instantiate(bandAidNailTUT);
                bandAidNailTUTProp.transform.parent = gameObject.transform;
                bandAidNailTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                bandAidNailTUTProp.transform.localScale = new Vector3(85, 80, 0);

                Destroy(medSprayNailTUTProp);


                step5 = true;
                step4 = false;
            }
        }
        // step5 stays true, so once NailCut is gone this block runs again on every frame.
        if (step5 == true)
        {
            if (GameObject.Find("NailCut") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneThree/Tools/Star5").SetActive(true);
                Destroy(bandAidNailTUTProp);
                // Writes 1 to the persistent key SecondScene, the same key used by the other two
                // tutorial scripts.
                PlayerPrefs.SetInt("SecondScene", 1);

                NextButton.SetActive(true);

            }
        }

    }
}
