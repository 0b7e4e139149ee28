/*
 * Drives the cleaning sequence for one finger. Start locks the later tools and shows a magnifier
 * hint, and Update then moves through five stages, each ending when its target objects can no
 * longer be found. Each stage unlocks the next tool, tints it white, spawns that tool's hint under
 * this object and destroys the old hint. The last stage marks this finger done in PlayerPrefs,
 * restores the main screen's magnifier and shows a star. After three seconds it hides this finger
 * screen and may show an interstitial ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

    public class ToolColliderEnableDisableScriptForCharacterThirdFinger1 : MonoBehaviour
    {
        public GameObject Magnifier;
        public GameObject NailClipper;
        public GameObject TweezerCottonFinger;
        public GameObject FootFile;
        public GameObject CuticleRemover;
        /// <summary>
        /// Stage flags: each Update block sets the next flag and clears its own, so each stage runs
        /// once and at most one flag stays true.
        /// </summary>
        private bool step1;
        private bool step2;
        private bool step3;
        private bool step4;
        private bool step5;

        public GameObject MagnifierTUT;
        public GameObject NailClipperTUT;
        public GameObject TweezerCottonFingerTUT;
        public GameObject FootFileTUT;
        public GameObject CuticleRemoverTUT;

        /// <summary>
        /// Current hint clones, each destroyed when the next stage begins.
        /// </summary>
        private GameObject MagnifierTUTProp;
        private GameObject NailClipperTUTProp;
        private GameObject TweezerCottonFingerTUTProp;
        private GameObject FootFileTUTProp;
        private GameObject CuticleRemoverTUTProp;

        /// <summary>
        /// Root of this finger screen, hidden by CloseFingerScreen.
        /// </summary>
        public GameObject FingerOne;

        void Start()
        {
			// The magnifier is left enabled; the other four tools wait for their stages.
			NailClipper.GetComponent<BoxCollider>().enabled = false;
            TweezerCottonFinger.GetComponent<BoxCollider>().enabled = false;
            FootFile.GetComponent<BoxCollider>().enabled = false;
            CuticleRemover.GetComponent<BoxCollider>().enabled = false;


            

            // The magnifier hint sits at (-107, 193) relative to this object, apart from the later
            // hints at (-25, 261).
            MagnifierTUTProp = Instantiate(MagnifierTUT);
            MagnifierTUTProp.transform.parent = this.gameObject.transform;
            MagnifierTUTProp.transform.localPosition = new Vector3(-107f, 193f, 0f);
            MagnifierTUTProp.transform.localScale = new Vector3(85f, 80f, 0f);
           
            step1 = true;
        }



        // Update is called once per frame
        void Update()
        {
            // step1 is set in Start, so this runs on the first frame and swaps the magnifier hint
            // for the nail clipper hint straight away.
            if (step1 == true)
            {
                NailClipper.GetComponent<BoxCollider>().enabled = true;
               NailClipper.GetComponent<SpriteRenderer>().color = Color.white;

                NailClipperTUTProp = Instantiate(NailClipperTUT);
                NailClipperTUTProp.transform.parent = this.transform;
                NailClipperTUTProp.transform.localPosition = new Vector3(-25f, 261f, 0f);
                NailClipperTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(MagnifierTUTProp);

                step2 = true;
                step1 = false;
            }
            // Waits until ExtraNail1 is gone, then shows Star1 and unlocks the tweezer and cotton.
            if (step2 == true && GameObject.Find("ExtraNail1") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFirst/character1/Toolss1/Star1").SetActive(true);

                TweezerCottonFinger.GetComponent<BoxCollider>().enabled = true;
                TweezerCottonFinger.GetComponent<SpriteRenderer>().color = Color.white;

                TweezerCottonFingerTUTProp = Instantiate(TweezerCottonFingerTUT);
                TweezerCottonFingerTUTProp.transform.parent = this.transform;
                TweezerCottonFingerTUTProp.transform.localPosition = new Vector3(-25f, 261f, 0f);
                TweezerCottonFingerTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(NailClipperTUTProp);
                step3 = true;
                step2 = false;
            }
            // All three DirtNail1x objects must be gone before the foot file unlocks.
            if (step3 == true && GameObject.Find("DirtNail11") == null && GameObject.Find("DirtNail12") == null && GameObject.Find("DirtNail13") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFirst/character1/Toolss1/Star2").SetActive(true);
                FootFile.GetComponent<BoxCollider>().enabled = true;
                FootFile.GetComponent<SpriteRenderer>().color = Color.white;

                FootFileTUTProp = Instantiate(FootFileTUT);
                FootFileTUTProp.transform.parent = this.transform;
                FootFileTUTProp.transform.localPosition = new Vector3(-25f, 261f, 0f);
                FootFileTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(TweezerCottonFingerTUTProp);

                step4 = true;
                step3 = false;
            }
            // BrownLayer1 being gone unlocks the cuticle remover.
            if (step4 == true && GameObject.Find("BrownLayer1") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFirst/character1/Toolss1/Star3").SetActive(true);
                CuticleRemover.GetComponent<BoxCollider>().enabled = true;
                CuticleRemover.GetComponent<SpriteRenderer>().color = Color.white;

                CuticleRemoverTUTProp = Instantiate(CuticleRemoverTUT);
                CuticleRemoverTUTProp.transform.parent = this.transform;
                CuticleRemoverTUTProp.transform.localPosition = new Vector3(-25f, 261f, 0f);
                CuticleRemoverTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(FootFileTUTProp);
                step5 = true;
                step4 = false;
            }
            // Final stage: needs Cuticle11 and Cuticle12 gone; it hides the Finger1 marker on the
            // main character and stores FingerScreen1 = 1.
            if (step5 == true && GameObject.Find("Cuticle11") == null && GameObject.Find("Cuticle12") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenFirst/character1/Toolss1/Star4").SetActive(true);
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger1").SetActive(false);

                Destroy(CuticleRemoverTUTProp);
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = true;
                StartCoroutine(CloseFingerScreen());
                PlayerPrefs.SetInt("FingerScreen1", 1);
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star1").SetActive(true);
                // No later flag is set, so Update does nothing further after this.
                step5 = false;
            }
        }


        /// <summary>
        /// Runs three seconds after the last stage; GetInt returns 0 for a missing key, so the ad
        /// is shown unless NOADSFootDoctor is exactly 1.
        /// </summary>
        IEnumerator CloseFingerScreen()
        {
            yield return new WaitForSeconds(3);
            FingerOne.SetActive(false);
			if (PlayerPrefs.GetInt("NOADSFootDoctor") != 1)
			{
				gameplayProperties.instance.ShowInterstitial();
				Debug.Log("ShowInterstitial");
			}


        }
    }
