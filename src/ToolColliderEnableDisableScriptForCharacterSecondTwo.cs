/*
 * Runs a fixed eight-stage treatment sequence for one character, unlocking one tool at a time and
 * moving a tutorial hint onto it. Update polls the scene every frame. A stage ends when its target
 * objects can no longer be found, since GameObject.Find returns null for destroyed or inactive
 * objects, or when a collider or panel changes state. Ending a stage enables the next tool's
 * BoxCollider, tints it white, spawns its hint prefab under this object and destroys the previous
 * hint. Timed coroutines and an Invoke open and close the broken-bones panel and reveal the X-ray.
 * The last stage saves progress to PlayerPrefs and shows the next button.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

    public class ToolColliderEnableDisableScriptForCharacterSecondTwo : MonoBehaviour
    {
        /// <summary>
        /// Tools in the order they are used; each needs a BoxCollider and a SpriteRenderer, fetched
        /// with GetComponent when its stage unlocks it.
        /// </summary>
        public GameObject IcePackBug;
        public GameObject TweezerCottonBug;
        public GameObject VaccumBug;
        public GameObject SurgicalNeedleBug;
        public GameObject XrayMachineBug;
        public GameObject BoneOintmentBug;
        public GameObject BonePlateBug;

        /// <summary>
        /// Stage flags: every Update block sets the next flag and clears its own, so each stage
        /// fires once and at most one flag stays true; nothing follows step8, so the sequence runs
        /// only once per component.
        /// </summary>
        private bool step1;
        private bool step2;
        private bool step3;
        private bool step4;
        private bool step5;
        private bool step6;
        private bool step7;
        private bool step8;


        /// <summary>
        /// Hint prefabs; each is cloned into the matching ...Prop field when its stage begins.
        /// </summary>
        public GameObject IcePackBugTUT;
        public GameObject TweezerCottonBugTUT;
        public GameObject VaccumBugTUT;
        public GameObject SurgicalNeedleBugTUT;
        public GameObject XrayMachineBugTUT;
        public GameObject BugTUT;
        public GameObject BoneOintmentBugTUT;
        public GameObject BonePlateBugTUT;

        /// <summary>
        /// Live hint clones; each is destroyed by the following stage, so only the latest hint
        /// stays on screen.
        /// </summary>
        private GameObject IcePackBugTUTProp;
        private GameObject TweezerCottonBugTUTProp;
        private GameObject VaccumBugTUTProp;
        private GameObject SurgicalNeedleBugTUTProp;
        private GameObject XrayMachineBugTUTProp;
        private GameObject BugTUTProp;
        private GameObject BoneOintmentBugTUTProp;
        private GameObject BonePlateBugTUTProp;

        private int count;

        public GameObject NextButtonInSecondScene;
        /// <summary>
        /// Broken-bones panel: BrokenBonesScene activates it, and that activation is what ends
        /// stage six's wait.
        /// </summary>
        public GameObject BrokenBonesSceneThird;
        private int countForSound;

        void Start()
        {


            // Locks the first five tools until their stages unlock them; the bone tools are not
            // touched here.
            IcePackBug.GetComponent<BoxCollider>().enabled = false;
            TweezerCottonBug.GetComponent<BoxCollider>().enabled = false;
            VaccumBug.GetComponent<BoxCollider>().enabled = false;
            SurgicalNeedleBug.GetComponent<BoxCollider>().enabled = false;
            XrayMachineBug.GetComponent<BoxCollider>().enabled = false;
           
            // Starts at stage one; the generic hint below stays until Bug1 to Bug4 are all gone.
            step1 = true;

             BugTUTProp = Instantiate(BugTUT);
            // Setting the parent before localPosition makes (-39, 198) relative to this object;
            // stages one to five reuse this placement.
            BugTUTProp.transform.parent = this.gameObject.transform;
            BugTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0f);
            BugTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);
        }

        void Update()
        {
            // Stage one: needs Bug1 to Bug4 all gone. Because step2 is set here and tested further
            // down, stage two can also pass in the same frame if SwellBug is already gone.
            if (step1 == true && GameObject.Find("Bug1") == null && GameObject.Find("Bug2") == null && GameObject.Find("Bug3") == null && GameObject.Find("Bug4") == null)
            {
                IcePackBug.GetComponent<BoxCollider>().enabled = true;
                IcePackBug.GetComponent<SpriteRenderer>().color = Color.white;

                IcePackBugTUTProp = Instantiate(IcePackBugTUT);
                IcePackBugTUTProp.transform.parent = this.gameObject.transform;
                IcePackBugTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0f);
                IcePackBugTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);

                Destroy(BugTUTProp);

                step2 = true;
                step1 = false;
            }

            // Stage two waits for SwellBug, then shows Star1 and unlocks the tweezer-and-cotton
            // tool.
            if (step2 == true && GameObject.Find("SwellBug") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/Star1").SetActive(true);
              
                TweezerCottonBug.GetComponent<BoxCollider>().enabled = true;
                TweezerCottonBug.GetComponent<SpriteRenderer>().color = Color.white;

                TweezerCottonBugTUTProp = Instantiate(TweezerCottonBugTUT);
                TweezerCottonBugTUTProp.transform.parent = this.gameObject.transform;
                TweezerCottonBugTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0f);
                TweezerCottonBugTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);

                Destroy(IcePackBugTUTProp);
              
                step3 = true;
                step2 = false;
                
            }

            // Stage three needs both RednessBug objects gone; it shows Star2 and unlocks the
            // vacuum tool.
            if (step3 == true && GameObject.Find("RednessBug1") == null && GameObject.Find("RednessBug2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/Star2").SetActive(true);
              
                       
                VaccumBug.GetComponent<BoxCollider>().enabled = true;
                VaccumBug.GetComponent<SpriteRenderer>().color = Color.white;

                VaccumBugTUTProp = Instantiate(VaccumBugTUT);
                VaccumBugTUTProp.transform.parent = this.gameObject.transform;
                VaccumBugTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0f);
                VaccumBugTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);

                Destroy(TweezerCottonBugTUTProp);
               
                step4 = true;
                step3 = false;
            }

            // Stage four needs both WhitenessBug objects gone; it shows Star3 and unlocks the
            // surgical needle.
            if (step4 == true && GameObject.Find("WhitenessBug1") == null && GameObject.Find("WhitenessBug2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/Star3").SetActive(true);
              
          
                SurgicalNeedleBug.GetComponent<BoxCollider>().enabled = true;
                SurgicalNeedleBug.GetComponent<SpriteRenderer>().color = Color.white;

                SurgicalNeedleBugTUTProp = Instantiate(SurgicalNeedleBugTUT);
                SurgicalNeedleBugTUTProp.transform.parent = this.gameObject.transform;
                SurgicalNeedleBugTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0f);
                SurgicalNeedleBugTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);

                Destroy(VaccumBugTUTProp);
              
                step5 = true;
                step4 = false;
            }

            // Stage five tests collider state rather than absence, so CutBug5 and CutBug10 must
            // still be active for Find to return them while step5 is true.
            if (step5 == true && GameObject.Find("CutBug5").GetComponent<Collider>().enabled == false
                && GameObject.Find("CutBug10").GetComponent<Collider>().enabled == false )
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/Star4").SetActive(true);
                XrayMachineBug.GetComponent<BoxCollider>().enabled = true;
                XrayMachineBug.GetComponent<BoxCollider>().enabled = true;
                XrayMachineBug.GetComponent<SpriteRenderer>().color = Color.white;

				XrayMachineBugTUTProp = Instantiate(XrayMachineBugTUT);
				XrayMachineBugTUTProp.transform.parent = this.gameObject.transform;
				XrayMachineBugTUTProp.transform.localPosition = new Vector3(-39f, 198f, 0f);
				XrayMachineBugTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);

				Destroy(SurgicalNeedleBugTUTProp);

                // Starts the X-ray animation; the test below then holds, so the X-ray sound plays
                // in the same frame.
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/XrayMachineBug").GetComponent<Animator>().enabled = true;
                
                if (GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/XrayMachineBug").GetComponent<Animator>().enabled == true)
                {
                    SoundManager.instance.XrayMachine();
                }
                // Timeline from this frame: BlueXray shows the blue X-ray sprite at 3 s, and
                // BrokenBonesScene opens the bone panel at 5 s, which stage six waits for.
                Invoke("BlueXray", 3f);

                StartCoroutine(BrokenBonesScene());
                step6 = true;
                step5 = false;
            }

            // Stage six begins once the bone panel is active, about five seconds after stage five;
            // it unlocks the bone ointment and locks the ice pack, which stage eight unlocks
            // again.
            if (step6 == true && BrokenBonesSceneThird.activeInHierarchy == true)
            {
                BoneOintmentBug.GetComponent<BoxCollider>().enabled = true;
                BoneOintmentBug.GetComponent<SpriteRenderer>().color = Color.white;

                IcePackBug.GetComponent<BoxCollider>().enabled = false;

                BoneOintmentBugTUTProp = Instantiate(BoneOintmentBugTUT);
                BoneOintmentBugTUTProp.transform.parent = this.gameObject.transform;
                // Hints on the bone panel use a different placement, (-30, 200) at scale 80 by 75,
                // for stages six and seven.
                BoneOintmentBugTUTProp.transform.localPosition = new Vector3(-30f, 200f, 0f);
                BoneOintmentBugTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(XrayMachineBugTUTProp);

				step7 = true;
                step6 = false;
            }

            // Stage seven needs both BoneRednessBug objects gone; it shows Star5 and Ring31,
            // unlocks the bone plate and hides the front X-ray sprite.
            if (step7 == true && GameObject.Find("BoneRednessBug1") == null && GameObject.Find("BoneRednessBug2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/BrokenBonesSceneThird/Star5").SetActive(true);
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/BrokenBonesSceneThird/Problems/Ring31").SetActive(true);

                BonePlateBug.GetComponent<BoxCollider>().enabled = true;
                BonePlateBug.GetComponent<SpriteRenderer>().color = Color.white;

                BonePlateBugTUTProp = Instantiate(BonePlateBugTUT);
                BonePlateBugTUTProp.transform.parent = this.gameObject.transform;
                BonePlateBugTUTProp.transform.localPosition = new Vector3(-30f, 200f, 0f);
                BonePlateBugTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(BoneOintmentBugTUTProp);

               
                step8 = true;
                step7 = false;
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/XrayMachineBug").GetComponent<SpriteRenderer>().enabled = false;
            }

            // Stage eight ends when BrokenBoneBug1 is no longer active in the hierarchy.
            if (step8 == true && GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/BrokenBonesSceneThird/Problems/BrokenBoneBug1").activeInHierarchy == false)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/BrokenBonesSceneThird/Star6").SetActive(true);

                IcePackBug.GetComponent<BoxCollider>().enabled = true;
                
                // Closes the bone panel after one second; stage six does not fire again because
                // step6 is already false.
                StartCoroutine(CloseBrokenBonesScene());

                Destroy(BonePlateBugTUTProp);

                // Shows the back X-ray sprite, the counterpart of the front sprite hidden in stage
                // seven, and starts its animation.
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/XrayMachineBugBack").GetComponent<SpriteRenderer>().enabled = true;
                StartCoroutine(XrayBugBack());


                // Stores completion as ThirdScene = 1 before revealing the next button; step8 is
                // cleared last so this block runs once.
                PlayerPrefs.SetInt("ThirdScene",1);
                NextButtonInSecondScene.SetActive(true);
                step8 = false;
            }
        }

        /// <summary>
        /// Enables the back X-ray animator at once; the four-second wait after it delays nothing
        /// else.
        /// </summary>
        IEnumerator XrayBugBack()
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/Tools/XrayMachineBugBack").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(4f);

            
        }

        /// <summary>
        /// Called by Invoke three seconds after stage five; this path starts at the panel clone
        /// rather than at UI Root.
        /// </summary>
        void BlueXray()
        {
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoThree/character/Problems/BlueXray").GetComponent<SpriteRenderer>().enabled = true;
        }

        /// <summary>
        /// Five-second delay before the bone panel opens, started from stage five.
        /// </summary>
        IEnumerator BrokenBonesScene()
        {
            yield return new WaitForSeconds(5f);
            
            BrokenBonesSceneThird.SetActive(true);
        }
        IEnumerator CloseBrokenBonesScene()
        {
            yield return new WaitForSeconds(1f);

            BrokenBonesSceneThird.SetActive(false);
        }
    }
