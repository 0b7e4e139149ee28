/*
 * Drives patient 2's first treatment as a step machine polled every frame. Exactly one step flag
 * is true at a time. Update checks that step's condition against the scene, such as named objects
 * gone, sprite renderers switched off or the broken-bones panel shown. When the condition holds,
 * the step unlocks the next tool's collider, draws its sprite at full colour, swaps the hint
 * prefab, shows a star and hands the flag on. Invoke and coroutines time the x-ray part: the panel
 * opens 6 s after the x-ray step and closes 2.5 s after the bones are fixed, and steps 5 and 8
 * wait on those changes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ToolColliderEnableDisableScriptForCharacterSecond : MonoBehaviour
{
    /// <summary>
    /// Tools the player uses; a tool can only be used while its BoxCollider is enabled, so the
    /// steps unlock them one by one.
    /// </summary>
    public GameObject watershower, scissor, bandageroll, ointment, bandaid, xraymachine, BoneOintment, BonePlate;
    /// <summary>
    /// Only one flag is true at a time: each block clears its own flag and sets the next, so every
    /// block runs once, in order.
    /// </summary>
    bool step1, step2, step3, step4, step5, step6, step7, step8, step9;
    /// <summary>
    /// Hint prefabs; one copy is shown per step.
    /// </summary>
    public GameObject watershowerTUT, scissorTUT,bandagerollTUT, ointmentTUT,bandaidTUT, xraymachineTUT, BoneOintmentTUT, BonePlateTUT;
    /// <summary>
    /// Live hint copies; each is destroyed when the step that follows it begins.
    /// </summary>
    GameObject watershowerTUTProp, scissorTUTProp,bandagerollTUTProp, ointmentTUTProp,bandaidTUTProp, xraymachineTUTProp, BoneOintmentTUTProp, BonePlateTUTProp;
	/// <summary>
	/// Shown by BrokenBonesScene and hidden by CloseBrokenBonesScene; steps 5 and 8 poll its
	/// activeInHierarchy to know when the timed open and close have happened.
	/// </summary>
	public GameObject BrokenBonesSceneFirst;
	public GameObject NextButtonInSecondScene;

    void Start()
    {
        // Only these four are locked here; the later tools are not touched in Start.
        scissor.GetComponent<BoxCollider>().enabled = false;
        bandageroll.GetComponent<BoxCollider>().enabled = false;
        ointment.GetComponent<BoxCollider>().enabled = false;
        bandaid.GetComponent<BoxCollider>().enabled = false;
       
        step1 = true;
        watershowerTUTProp = Instantiate(watershowerTUT);
        // The hint is parented to this object, so the local position (-39, 198) and scale (85, 80)
        // below are in this object's space.
        watershowerTUTProp.transform.parent = gameObject.transform;
        watershowerTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
        watershowerTUTProp.transform.localScale = new Vector3(85, 80, 0);
    }

    void Update()
    {
        // GameObject.Find returns null for objects that are destroyed or inactive, so cleaning is
        // done once all four Dirt objects are gone.
        if (step1 == true && GameObject.Find("Dirt1") == null && GameObject.Find("Dirt2") == null && GameObject.Find("Dirt3") == null && GameObject.Find("Dirt4") == null)
        {
           GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/Star1").SetActive(true);
            scissor.GetComponent<BoxCollider>().enabled = true;
            // White at alpha 1 draws the sprite untinted, which marks the tool as now usable.
            scissor.GetComponent<SpriteRenderer>().color = Color.white;
            scissorTUTProp = Instantiate(scissorTUT);
            scissorTUTProp.transform.parent = gameObject.transform;
            scissorTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            scissorTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(watershowerTUTProp);
            // The step2 check comes later in this same Update, so several steps can advance in one
            // frame if their conditions already hold.
            step2 = true;
            step1 = false;
        }

        // Hair is tested by its SpriteRenderer being off rather than by Find returning null, so
        // both Hair objects must still exist and be active for this path lookup.
        if (step2 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/character/Problems/Hair1").GetComponent<SpriteRenderer>().enabled == false
            && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/character/Problems/Hair2").GetComponent<SpriteRenderer>().enabled == false)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/Star2").SetActive(true);
            ointment.GetComponent<BoxCollider>().enabled = true;
            ointment.GetComponent<SpriteRenderer>().color = Color.white;
            ointmentTUTProp = Instantiate(ointmentTUT);
            ointmentTUTProp.transform.parent = gameObject.transform;
            ointmentTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            ointmentTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(scissorTUTProp);
            step3 = true;
            step2 = false;
        }

        if (step3 == true && GameObject.Find("Wound1") == null && GameObject.Find("Wound2") == null && GameObject.Find("Wound3") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/Star3").SetActive(true);
            bandaid.GetComponent<BoxCollider>().enabled = true;
            bandaid.GetComponent<SpriteRenderer>().color = Color.white;
            bandaidTUTProp = Instantiate(bandaidTUT);
            bandaidTUTProp.transform.parent = gameObject.transform;
            bandaidTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            bandaidTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(ointmentTUTProp);
            step4 = true;
            step3 = false;
        }

        // Starts the x-ray part: sound, the machine animation, the blue x-ray overlay after 2.8 s
        // and the broken-bones panel after 6 s.
        if (step4 == true && GameObject.Find("Cut1") == null && GameObject.Find("Cut2") == null && GameObject.Find("Cut3") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/Star4").SetActive(true);
            xraymachine.GetComponent<BoxCollider>().enabled = true;
            xraymachine.GetComponent<SpriteRenderer>().color = Color.white;
            xraymachineTUTProp = Instantiate(xraymachineTUT);
            xraymachineTUTProp.transform.parent = gameObject.transform;
            xraymachineTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            xraymachineTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(bandaidTUTProp);
           
            SoundManager.instance.XrayMachine();

            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/XrayMachine").GetComponent<Animator>().enabled = true;
            Invoke("BlueXray", 2.8f);
            StartCoroutine(BrokenBonesScene());
            step5 = true;
            step4 = false;
        }

        // Runs once the panel is active, which is 6 s after the x-ray step at the earliest.
        if (step5 == true && BrokenBonesSceneFirst.gameObject.activeInHierarchy == true) 
        {
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/XrayMachine").GetComponent<SpriteRenderer>().enabled = false;
            BoneOintment.GetComponent<BoxCollider>().enabled = true;
            // The shower stays locked while the panel is open; CloseBrokenBonesScene unlocks it
            // again.
            watershower.GetComponent<BoxCollider>().enabled = false;
            BoneOintment.GetComponent<SpriteRenderer>().color = Color.white;
            BoneOintmentTUTProp = Instantiate(BoneOintmentTUT);
            BoneOintmentTUTProp.transform.parent = gameObject.transform;
            // Hints inside the panel use their own offset (-30, 200) and scale (80, 75).
            BoneOintmentTUTProp.transform.localPosition = new Vector3(-30, 200, 0);
            BoneOintmentTUTProp.transform.localScale = new Vector3(80, 75, 0);
            Destroy(xraymachineTUTProp);
            step6 = true;
            step5 = false;
        }

        // The bone ointment step is done when all three red bone overlays are gone.
        if (step6 == true && GameObject.Find("MiddleBoneRed") == null && GameObject.Find("RightBoneRed") == null && GameObject.Find("LeftBoneRed") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Star6").SetActive(true);
            // Shows the three rings where the bone plates go.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Problems/MiddleBone/Ring11").SetActive(true);
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Problems/LeftBone/Ring12").SetActive(true);
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Problems/RightBone/Ring13").SetActive(true);
            BonePlate.GetComponent<BoxCollider>().enabled = true;
            BonePlate.GetComponent<SpriteRenderer>().color = Color.white;
            BonePlateTUTProp = Instantiate(BonePlateTUT);
            BonePlateTUTProp.transform.parent = gameObject.transform;
            BonePlateTUTProp.transform.localPosition = new Vector3(-30, 200, 0);
            BonePlateTUTProp.transform.localScale = new Vector3(80, 75, 0);
            Destroy(BoneOintmentTUTProp);
            step7 = true;
            step6 = false;
        }

        // Fixing is done when all three broken bone objects are gone.
        if (step7 == true && GameObject.Find("MiddleBone") == null && GameObject.Find("RightBone") == null && GameObject.Find("LeftBone") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Star7").SetActive(true);
			Destroy (BonePlateTUTProp);
            step8 = true;
            step7 = false;
			// The panel closes 2.5 s later, and step 8 waits for that.
			StartCoroutine (CloseBrokenBonesScene ());
        }

        if (step8 == true && BrokenBonesSceneFirst.gameObject.activeInHierarchy == false) 
        {
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/XrayMachineBack").GetComponent<SpriteRenderer>().enabled = true;
            // The bandage roll hint appears now, but the roll itself is unlocked only after the 4
            // s wait in XrayBack.
            StartCoroutine(XrayBack());
            bandagerollTUTProp = Instantiate(bandagerollTUT);
            bandagerollTUTProp.transform.parent = gameObject.transform;
            bandagerollTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            bandagerollTUTProp.transform.localScale = new Vector3(85, 80, 0);
            step9 = true;
            step8 = false;
        }

        // Finishes the level once the Bandage sprite is drawn: star, bandage locked, progress key
        // ThirdScene set to 1 and the next button shown. step9 is left true.
        if(step9 == true && GameObject.Find("Bandage").GetComponent<SpriteRenderer>().enabled == true)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/Star5").SetActive(true);
            GameObject.Find("Bandage").GetComponent<BoxCollider>().enabled = false;
            Destroy(bandagerollTUTProp);
            PlayerPrefs.SetInt("ThirdScene", 1);
			NextButtonInSecondScene.SetActive (true);
        }

    }

    /// <summary>
    /// Called by Invoke by its string name, so renaming it stops the overlay from appearing.
    /// </summary>
    void BlueXray()
    {
        GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/character/Problems/BlueXray").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Plays the x-ray machine's return animation and, after 4 s, unlocks the bandage roll for step
    /// 9.
    /// </summary>
    IEnumerator XrayBack()
    {
        GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/Tools/XrayMachineBack").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4f);
        bandageroll.GetComponent<BoxCollider>().enabled = true;
        bandageroll.GetComponent<SpriteRenderer>().color = Color.white;
    }

    /// <summary>
    /// Opens the broken-bones panel 6 s after the x-ray step starts it.
    /// </summary>
    IEnumerator BrokenBonesScene()
	{
		yield return new WaitForSeconds (6f);
		BrokenBonesSceneFirst.SetActive (true);
    }

    /// <summary>
    /// Closes the panel after 2.5 s and unlocks the water shower again.
    /// </summary>
    IEnumerator CloseBrokenBonesScene()
	{
		yield return new WaitForSeconds (2.5f);
		BrokenBonesSceneFirst.SetActive (false);
		watershower.GetComponent<BoxCollider>().enabled = true;
    }
}
