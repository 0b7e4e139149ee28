/*
 * Runs a five-stage tool tutorial. Each frame, Update checks whether every scene object tied to
 * the current stage is gone. When they are, it lights that stage's star, unlocks the next tool and
 * swaps the floating hint. Start must run first, because it locks four tools and spawns the first
 * hint. A stage sets the next flag inside the same Update, so later blocks see it at once and
 * several stages can finish in one frame if their objects are already absent.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolColliderEnableDisableScriptForCharacterFirst : MonoBehaviour
{

    /// <summary>
    /// Tools are unlocked in this order. Start leaves the ice pack's collider as the scene set it
    /// and disables the other four.
    /// </summary>
    public GameObject icepack;
    public GameObject syringe;
    public GameObject tweezer;
    public GameObject footRoller;
    public GameObject medSpray;



    /// <summary>
    /// At most one flag is true at a time. Each stage sets the next flag and clears its own; step5
    /// is never cleared.
    /// </summary>
    bool step1;
    bool step2;
    bool step3;
    bool step4;
    bool step5;


    /// <summary>
    /// Hint prefabs, one per tool, cloned into the matching TUTProp field when that tool's stage
    /// begins.
    /// </summary>
    public GameObject icepackTUT;
    public GameObject syringeTUT;
    public GameObject tweezerTUT;
    public GameObject footRollerTUT;
    public GameObject medSprayTUT;

    /// <summary>
    /// Live hint clone for the current stage. The following stage destroys it right after spawning
    /// its own.
    /// </summary>
    GameObject icepackTUTProp;
    GameObject syringeTUTProp;
    GameObject tweezerTUTProp;
    GameObject footRollerTUTProp;
    GameObject medSprayTUTProp;

    public GameObject NextButton;
    public GameObject HomeButtonPanel;
    public static bool Home;


    /// <summary>
    /// Disabling four colliders leaves only the ice pack usable until the clots are cleared.
    /// </summary>
    void Start()
    {
        syringe.GetComponent<BoxCollider>().enabled = false;
        tweezer.GetComponent<BoxCollider>().enabled = false;
        footRoller.GetComponent<BoxCollider>().enabled = false;
        medSpray.GetComponent<BoxCollider>().enabled = false;

        step1 = true;
        icepackTUTProp = Instantiate(icepackTUT);
        // Parenting comes before the local values. Assigning parent keeps the world position, so
        // setting localPosition and localScale afterwards places the hint at (-42, 185) relative
        // to this object.
        icepackTUTProp.transform.parent = gameObject.transform;
        icepackTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
        icepackTUTProp.transform.localScale = new Vector3(85, 80, 0);


    }

    // Update is called once per frame
    void Update()
    {

        // GameObject.Find returns null for missing and for inactive objects. The clots therefore
        // count as cleared once they are destroyed or deactivated.
        if (step1 == true)
        {
            if (GameObject.Find("Clot1") == null
                && GameObject.Find("Clot2") == null)
            {
                // This absolute path ties the lookup to the UI Root hierarchy and to the panel's
                // clone name. Renaming either makes Find return null, and SetActive then throws.
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneOne/Tools/Star1").SetActive(true);
                // A white tint draws the sprite in its own colours. Together with the enabled
                // collider, this presents the syringe as usable.
                syringe.GetComponent<BoxCollider>().enabled = true;
                syringe.GetComponent<SpriteRenderer>().color = Color.white;

                syringeTUTProp = Instantiate(syringeTUT);
                syringeTUTProp.transform.parent = gameObject.transform;
                syringeTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                syringeTUTProp.transform.localScale = new Vector3(85, 80, 0);

                // The old hint is destroyed after its replacement is created, so the swap happens
                // within one frame.
                Destroy(icepackTUTProp);




                // Because step2 is set before this Update continues, the Boil check below runs in
                // this same frame.
                step2 = true;
                step1 = false;
            }
        }

        if (step2 == true)
        {
            if (GameObject.Find("Boil1") == null
              && GameObject.Find("Boil2") == null
              && GameObject.Find("Boil3") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneOne/Tools/Star2").SetActive(true);
                tweezer.GetComponent<BoxCollider>().enabled = true;
                tweezer.GetComponent<SpriteRenderer>().color = Color.white;

                tweezerTUTProp = Instantiate(tweezerTUT);
                tweezerTUTProp.transform.parent = gameObject.transform;
                tweezerTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                tweezerTUTProp.transform.localScale = new Vector3(85, 80, 0);

                Destroy(syringeTUTProp);
                step3 = true;
                step2 = false;

            }

        }


        if (step3 == true)
        {
            if (GameObject.Find("Thron1") == null
              && GameObject.Find("Thron2") == null
              && GameObject.Find("Thron3") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneOne/Tools/Star3").SetActive(true);
                footRoller.GetComponent<BoxCollider>().enabled = true;
                footRoller.GetComponent<SpriteRenderer>().color = Color.white;

                footRollerTUTProp = Instantiate(footRollerTUT);
                footRollerTUTProp.transform.parent = gameObject.transform;
                footRollerTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                footRollerTUTProp.transform.localScale = new Vector3(85, 80, 0);

                Destroy(tweezerTUTProp);


                step4 = true;
                step3 = false;
            }

        }

        if (step4 == true)
        {
            if (GameObject.Find("crack1") == null
              && GameObject.Find("crack2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneOne/Tools/Star4").SetActive(true);
                medSpray.GetComponent<BoxCollider>().enabled = true;
                medSpray.GetComponent<SpriteRenderer>().color = Color.white;

                medSprayTUTProp = Instantiate(medSprayTUT);
                medSprayTUTProp.transform.parent = gameObject.transform;
                medSprayTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                medSprayTUTProp.transform.localScale = new Vector3(85, 80, 0);
                Destroy(footRollerTUTProp);


                step5 = true;
                step4 = false;
            }
        }
        // With step5 left true, this block runs again on every frame once the rashes are gone. It
        // repeats the same star activation, preference write and button activation each time.
        if (step5 == true)
        {
            if (GameObject.Find("Rash1") == null
              && GameObject.Find("Rash2") == null
           && GameObject.Find("Rash3") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneOne/Tools/Star5").SetActive(true);
                Destroy(medSprayTUTProp);
                // Stores 1 under the key SecondScene, which persists across sessions. The two
                // other tutorial scripts write the same key.
                PlayerPrefs.SetInt("SecondScene", 1);



                NextButton.SetActive(true);

            }
        }

    }


}
