/*
 * Drives the second patient's swelling treatment as a step machine polled every frame. Each step
 * flag waits for a condition in the scene, such as a star becoming active, the broken-bones panel
 * opening or closing, or named problem objects being gone. When it holds, the step unlocks the
 * next tool's collider, draws it at full colour and swaps the hint prefab. step21 and step51 are
 * extra steps placed between 2 and 3 and between 5 and 6. The first two steps move on when Star1
 * and Star2 become active, and this class never activates those stars. Step 21 waits for
 * BrokenBonesSceneSecond to become active, and CloseBrokenBonesScene deactivates it 3 s after the
 * bones are treated.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ToolColliderEnableDisableScriptForCharacterSecondOne : MonoBehaviour
{
    /// <summary>
    /// Tools for this level; each can only be used while its BoxCollider is enabled.
    /// </summary>
    public GameObject TweezerCottonSwell, KnifeSwell, VaccumPipeSwell, BoneOintmentSwell, SurgicalNeedleSwell,BandageRollSwell, IcePackSwell, xraymachineSwell;
    /// <summary>
    /// Step order is 1, 2, 21, 3, 4, 5, 51, 6, 7; only one is true at a time.
    /// </summary>
    bool step1, step2, step3, step4, step5, step6, step7, step21, step51;
    public GameObject TweezerCottonSwellTUT, KnifeSwellTUT, VaccumPipeSwellTUT, BoneOintmentSwellTUT,SurgicalNeedleSwellTUT, BandageRollSwellTUT, IcePackSwellTUT, xraymachineSwellTUT;
    /// <summary>
    /// Live hint copies; each is destroyed when the step that follows it begins.
    /// </summary>
    GameObject TweezerCottonSwellTUTProp, KnifeSwellTUTProp, VaccumPipeSwellTUTProp, BoneOintmentSwellTUTProp,SurgicalNeedleSwellTUTProp, BandageRollSwellTUTProp, IcePackSwellTUTProp,xraymachineSwellTUTProp;
    public GameObject NextButtonInSecondScene;

    void Start()
    {
        KnifeSwell.GetComponent<BoxCollider>().enabled = false;
        // The vacuum pipe's collider is turned on here, not off, unlike the other locked tools.
        // TweezerCottonSwell is not changed in Start.
        VaccumPipeSwell.GetComponent<BoxCollider>().enabled = true;
        BoneOintmentSwell.GetComponent<BoxCollider>().enabled = false;
        SurgicalNeedleSwell.GetComponent<BoxCollider>().enabled = false;
        BandageRollSwell.GetComponent<BoxCollider>().enabled = false;
        IcePackSwell.GetComponent<BoxCollider>().enabled = false;
        xraymachineSwell.GetComponent<BoxCollider>().enabled = false;

        step1 = true;
        // The first hint goes on the tweezer and cotton, parented here at local (-39, 198) with
        // scale (85, 80).
        TweezerCottonSwellTUTProp = Instantiate(TweezerCottonSwellTUT);
        TweezerCottonSwellTUTProp.transform.parent = gameObject.transform;
        TweezerCottonSwellTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
        TweezerCottonSwellTUTProp.transform.localScale = new Vector3(85, 80, 0);
    }

    void Update()
    {
        // Step 1 moves on when Star1 is active, not when a problem object is removed.
        if (step1 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star1").gameObject.activeInHierarchy == true)
        {
            KnifeSwell.GetComponent<BoxCollider>().enabled = true;
            KnifeSwell.GetComponent<SpriteRenderer>().color = Color.white;
            KnifeSwellTUTProp = Instantiate(KnifeSwellTUT);
            KnifeSwellTUTProp.transform.parent = gameObject.transform;
            KnifeSwellTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            KnifeSwellTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(TweezerCottonSwellTUTProp);
            // Locks the lotion target so it can't be treated again after this step.
            GameObject.Find("LotionOnSwell").GetComponent<BoxCollider>().enabled = false;

            step2 = true; step1 = false;
        }

        // Step 2 moves on when Star2 is active. It unlocks the x-ray, which shows the blue overlay
        // 3 s later, and locks the cut target.
        if (step2 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star2").activeInHierarchy == true)
        {
            xraymachineSwell.GetComponent<BoxCollider>().enabled = true;
            xraymachineSwell.GetComponent<SpriteRenderer>().color = Color.white;
            xraymachineSwellTUTProp = Instantiate(xraymachineSwellTUT);
            xraymachineSwellTUTProp.transform.parent = gameObject.transform;
            xraymachineSwellTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            xraymachineSwellTUTProp.transform.localScale = new Vector3(85, 80, 0);

            Invoke("BlueXray", 3f);
            Destroy(KnifeSwellTUTProp);
            GameObject.Find("CutSwell").GetComponent<BoxCollider>().enabled = false;

            step2 = false; step21 = true;
        }

        // Runs once the broken-bones panel is active. The tweezer is locked while the panel is
        // open and unlocked again in step 4.
        if (step21 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/BrokenBonesSceneSecond").activeInHierarchy == true)
        {
            VaccumPipeSwell.GetComponent<BoxCollider>().enabled = true;
            VaccumPipeSwell.GetComponent<SpriteRenderer>().color = Color.white;
            TweezerCottonSwell.GetComponent<BoxCollider>().enabled = false;
            VaccumPipeSwellTUTProp = Instantiate(VaccumPipeSwellTUT);
            VaccumPipeSwellTUTProp.transform.parent = gameObject.transform;
            // Hints inside the panel use the offset (-30, 200) and scale (80, 75).
            VaccumPipeSwellTUTProp.transform.localPosition = new Vector3(-30, 200, 0);
            VaccumPipeSwellTUTProp.transform.localScale = new Vector3(80, 75, 0);
            Destroy(xraymachineSwellTUTProp);
            step3 = true; step21 = false;
        }

        // The vacuum step is done when BoneWhiteness is gone while the panel is still open.
        if (step3 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/BrokenBonesSceneSecond").activeInHierarchy == true && GameObject.Find("BoneWhiteness") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/BrokenBonesSceneSecond/Star6").SetActive(true);
            BoneOintmentSwell.GetComponent<BoxCollider>().enabled = true;
            BoneOintmentSwell.GetComponent<SpriteRenderer>().color = Color.white;
            BoneOintmentSwellTUTProp = Instantiate(BoneOintmentSwellTUT);
            BoneOintmentSwellTUTProp.transform.parent = gameObject.transform;
            BoneOintmentSwellTUTProp.transform.localPosition = new Vector3(-30, 200, 0);
            BoneOintmentSwellTUTProp.transform.localScale = new Vector3(80, 75, 0);
            Destroy(VaccumPipeSwellTUTProp);

            step4 = true; step3 = false;
        }

        // The ointment step is done when both redness objects and the yellowness object are gone.
        if (step4 == true && GameObject.Find("BoneRedness1") == null && GameObject.Find("BoneRedness2") == null && GameObject.Find("BoneYellowness") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/BrokenBonesSceneSecond/Star7").SetActive(true);
            // Places Bone2 at local (-155.9, -12) with scale (70, 64) as the treated bone.
            GameObject.Find("Bone2").transform.localPosition = new Vector3(-155.9f, -12f, 0);
            GameObject.Find("Bone2").transform.localScale = new Vector3(70, 64, 0);


            // The panel closes after 3 s; the needle and tweezer are unlocked at once, while the
            // panel is still showing.
            StartCoroutine(CloseBrokenBonesScene());
            SurgicalNeedleSwell.GetComponent<BoxCollider>().enabled = true;
            SurgicalNeedleSwell.GetComponent<SpriteRenderer>().color = Color.white;
            TweezerCottonSwell.GetComponent<BoxCollider>().enabled = true;
            SurgicalNeedleSwellTUTProp = Instantiate(SurgicalNeedleSwellTUT);
            SurgicalNeedleSwellTUTProp.transform.parent = gameObject.transform;
            SurgicalNeedleSwellTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            SurgicalNeedleSwellTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(BoneOintmentSwellTUTProp);

            step5 = true; step4 = false;
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/XrayMachineSwell").GetComponent<SpriteRenderer>().enabled = false;
        }

        // Runs after the panel is deactivated: shows the back view of the x-ray machine and plays
        // its animation.
        if (step5 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/BrokenBonesSceneSecond").activeInHierarchy == false)
        {
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/XrayMachineSwellBack").GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(XraySwellBack());
            step51 = true; step5 = false;
        }

        // Stitching is done when StitchSwell5 is no longer active in the hierarchy.
        if (step51 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/StitchSwell5").activeInHierarchy == false)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star3").SetActive(true);
            BandageRollSwell.GetComponent<BoxCollider>().enabled = true;
            BandageRollSwell.GetComponent<SpriteRenderer>().color = Color.white;
            BandageRollSwellTUTProp = Instantiate(BandageRollSwellTUT);
            BandageRollSwellTUTProp.transform.parent = gameObject.transform;
            BandageRollSwellTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            BandageRollSwellTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(SurgicalNeedleSwellTUTProp);
            step6 = true; step51 = false;
        }

        // The ice pack unlocks only when both bandage sprites are drawn.
        if (step6 == true && GameObject.Find("BandageSwell1").GetComponent<SpriteRenderer>().enabled == true && GameObject.Find("BandageSwell2").GetComponent<SpriteRenderer>().enabled == true)
        {
            IcePackSwell.GetComponent<BoxCollider>().enabled = true;
            IcePackSwell.GetComponent<SpriteRenderer>().color = Color.white;
            IcePackSwellTUTProp = Instantiate(IcePackSwellTUT);
            IcePackSwellTUTProp.transform.parent = gameObject.transform;
            IcePackSwellTUTProp.transform.localPosition = new Vector3(-39, 198, 0);
            IcePackSwellTUTProp.transform.localScale = new Vector3(85, 80, 0);
            Destroy(BandageRollSwellTUTProp);

            step7 = true; step6 = false;
        }

        // Finishes the level once Swell is gone: star, progress key ThirdScene set to 1 and the
        // next button shown. step7 is left true.
        if (step7 == true && GameObject.Find("Swell") == null)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star5").SetActive(true);
            Destroy(IcePackSwellTUTProp);
            PlayerPrefs.SetInt("ThirdScene", 1);
			NextButtonInSecondScene.SetActive (true);
        }
    }

    /// <summary>
    /// Turns on the animator of the x-ray machine's back view, then waits 4 s.
    /// </summary>
    IEnumerator XraySwellBack()
    {
        GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/XrayMachineSwellBack").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4f);
    }

    /// <summary>
    /// Called by Invoke by its string name in step 2; it shows the blue x-ray overlay on the
    /// patient.
    /// </summary>
    void BlueXray()
    {
        GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/BlueXray").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Hides the broken-bones panel after 3 s, which lets step 5 run. If CutSwell is still active,
    /// the knife sprite is drawn again.
    /// </summary>
    IEnumerator CloseBrokenBonesScene()
	{
        yield return new WaitForSeconds(3f);
        GameObject.Find("BrokenBonesSceneSecond").SetActive(false);
       
        if (GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/CutSwell").activeInHierarchy == true)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/KnifeSwell").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
