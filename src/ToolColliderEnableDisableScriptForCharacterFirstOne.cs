/*
 * Drives the second five-stage tutorial, on the forCharacterOneTwo panel. In each stage, Update
 * polls for named blemish objects. Once all of a stage's objects are gone, it activates a star,
 * enables the next glass tool's collider and tint, and replaces the hint clone. Start locks every
 * tool but the first and spawns the first hint, so it must run before these checks matter. Flags
 * are set in order within one Update, so a stage whose targets are already absent completes in the
 * same frame as the one before it. After the fifth stage, a completion flag is saved and the Next
 * button is shown.
 */
using UnityEngine;

public class ToolColliderEnableDisableScriptForCharacterFirstOne : MonoBehaviour
{

    /// <summary>
    /// Tools in stage order. Only tweezerGlass is not locked by Start.
    /// </summary>
    public GameObject tweezerGlass;
    public GameObject medSprayGlass;
    public GameObject tweezerCottonGlass;
    public GameObject surgicalNeedleGlass;
    public GameObject cornRemoverGlass;

    /// <summary>
    /// Stage flags: each completed block sets the next one and clears its own, except step5.
    /// </summary>
    bool step1;
    bool step2;
    bool step3;
    bool step4;
    bool step5;

    /// <summary>
    /// Prefabs for the on-screen hints. They are cloned, not used directly, so each stage gets a
    /// fresh instance.
    /// </summary>
    public GameObject tweezerGlassTUT;
    public GameObject medSprayGlassTUT;
    public GameObject tweezerCottonGlassTUT;
    public GameObject surgicalNeedleGlassTUT;
    public GameObject cornRemoverGlassTUT;

    /// <summary>
    /// Current hint clones. The previous stage's clone is destroyed as each new one appears.
    /// </summary>
    GameObject tweezerGlassTUTProp;
    GameObject medSprayGlassTUTProp;
    GameObject tweezerCottonGlassTUTProp;
    GameObject surgicalNeedleGlassTUTProp;
    GameObject cornRemoverGlassTUTProp;


    /// <summary>
    /// Activated once the fifth stage's corns are gone.
    /// </summary>
    public GameObject NextButton;



    /// <summary>
    /// The other four colliders start disabled, so the player can only pick up tweezerGlass first.
    /// </summary>
    void Start()
    {
        medSprayGlass.GetComponent<BoxCollider>().enabled = false;
        tweezerCottonGlass.GetComponent<BoxCollider>().enabled = false;
        surgicalNeedleGlass.GetComponent<BoxCollider>().enabled = false;
        cornRemoverGlass.GetComponent<BoxCollider>().enabled = false;

        step1 = true;
        tweezerGlassTUTProp = Instantiate(tweezerGlassTUT);
        // Parenting before setting the local position and scale makes (-42, 185) and (85, 80)
        // relative to this object rather than to the world.
        tweezerGlassTUTProp.transform.parent = gameObject.transform;
        tweezerGlassTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
        tweezerGlassTUTProp.transform.localScale = new Vector3(85, 80, 0);
    }

    // Update is called once per frame
    void Update()
    {

        if (step1 == true)
        {
            // All three glass objects must be absent or inactive, since GameObject.Find ignores
            // inactive objects. If any one remains, the stage stays open.
            if (GameObject.Find("Glass1") == null
                && GameObject.Find("Glass2") == null
                && GameObject.Find("Glass3") == null)
            {
                // The path hardcodes the forCharacterOneTwo branch under the cloned gameplay
                // panel. If the hierarchy changes, Find returns null and this call throws.
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/Tools/Star1").SetActive(true);
                // The collider lets the spray be interacted with, and white restores its sprite's
                // own colours.
                medSprayGlass.GetComponent<BoxCollider>().enabled = true;
                medSprayGlass.GetComponent<SpriteRenderer>().color = Color.white;

                medSprayGlassTUTProp = Instantiate(medSprayGlassTUT);
                medSprayGlassTUTProp.transform.parent = gameObject.transform;
                medSprayGlassTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                medSprayGlassTUTProp.transform.localScale = new Vector3(85, 80, 0);



                // The destroy happens after the new hint is spawned, so the old and new hints
                // change over in the same frame.
                Destroy(tweezerGlassTUTProp);




                // Setting step2 now means the crack check below is evaluated in this same Update.
                step2 = true;
                step1 = false;
            }
        }

        if (step2 == true)
        {
            // The toe crack and both heel cracks must all be gone before the cotton tweezer
            // unlocks.
            if (GameObject.Find("ToeCrack") == null
              && GameObject.Find("HeelCrack1") == null
              && GameObject.Find("HeelCrack2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/Tools/Star2").SetActive(true);
                tweezerCottonGlass.GetComponent<BoxCollider>().enabled = true;
                tweezerCottonGlass.GetComponent<SpriteRenderer>().color = Color.white;

                tweezerCottonGlassTUTProp = Instantiate(tweezerCottonGlassTUT);
                tweezerCottonGlassTUTProp.transform.parent = gameObject.transform;
                tweezerCottonGlassTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                tweezerCottonGlassTUTProp.transform.localScale = new Vector3(85, 80, 0);


                Destroy(medSprayGlassTUTProp);
                step3 = true;
                step2 = false;

            }

        }


        if (step3 == true)
        {
            if (GameObject.Find("RednessGlass1") == null
              && GameObject.Find("RednessGlass2") == null
              && GameObject.Find("RednessGlass3") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/Tools/Star3").SetActive(true);
                surgicalNeedleGlass.GetComponent<BoxCollider>().enabled = true;
                surgicalNeedleGlass.GetComponent<SpriteRenderer>().color = Color.white;

                surgicalNeedleGlassTUTProp = Instantiate(surgicalNeedleGlassTUT);
                surgicalNeedleGlassTUTProp.transform.parent = gameObject.transform;
                surgicalNeedleGlassTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                surgicalNeedleGlassTUTProp.transform.localScale = new Vector3(85, 80, 0);


                Destroy(tweezerCottonGlassTUTProp);


                step4 = true;
                step3 = false;
            }

        }

        // Three blood objects, numbered 4 to 6, gate the corn remover.
        if (step4 == true)
        {
            if (GameObject.Find("Blood4") == null
              && GameObject.Find("Blood5") == null
              && GameObject.Find("Blood6") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/Tools/Star4").SetActive(true);
                cornRemoverGlass.GetComponent<BoxCollider>().enabled = true;
                cornRemoverGlass.GetComponent<SpriteRenderer>().color = Color.white;

                cornRemoverGlassTUTProp = Instantiate(cornRemoverGlassTUT);
                cornRemoverGlassTUTProp.transform.parent = gameObject.transform;
                cornRemoverGlassTUTProp.transform.localPosition = new Vector3(-42f, 185, 0);
                cornRemoverGlassTUTProp.transform.localScale = new Vector3(85, 80, 0);

                Destroy(surgicalNeedleGlassTUTProp);


                step5 = true;
                step4 = false;
            }
        }
        // step5 is never reset, so after the corns are gone this block repeats on every frame.
        if (step5 == true)
        {
            if (GameObject.Find("Corn1") == null
              && GameObject.Find("Corn2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/Tools/Star5").SetActive(true);
                Destroy(cornRemoverGlassTUTProp);
                // Saves 1 under SecondScene, the same key the other tutorial scripts set.
                PlayerPrefs.SetInt("SecondScene", 1);

                NextButton.SetActive(true);

            }
        }

    }
}
