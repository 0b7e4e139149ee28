/*
 * Runs the second finger's cleaning sequence. Start locks the nail clipper, tweezer-and-cotton and
 * cuticle remover and shows a magnifier hint, and Update steps through four stages that each wait
 * for named dirt objects to disappear. Each stage unlocks and whitens the next tool, spawns its
 * hint under this object and destroys the previous hint. The last stage hides the Finger2 marker,
 * re-enables the main magnifier and records FingerScreen2, then closes this screen three seconds
 * later, possibly with an interstitial ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

    public class ToolColliderEnableDisableScriptForCharacterThirdFinger2 : MonoBehaviour
    {
        public GameObject Magnifier;
        public GameObject NailClipper;
        public GameObject TweezerCottonFinger;
        public GameObject CuticleRemover;
        /// <summary>
        /// Each Update block hands off to the next stage and clears its own flag, so stages fire
        /// once and in order.
        /// </summary>
        private bool step1;
        private bool step2;
        private bool step3;
        private bool step4;
        private bool step5;

        public GameObject MagnifierTUT;
        public GameObject NailClipperTUT;
        public GameObject TweezerCottonFingerTUT;
        public GameObject CuticleRemoverTUT;

        /// <summary>
        /// Current hint clones, each destroyed when the next stage begins.
        /// </summary>
        private GameObject MagnifierTUTProp;
        private GameObject NailClipperTUTProp;
        private GameObject TweezerCottonFingerTUTProp;
        private GameObject CuticleRemoverTUTProp;

        public GameObject FingerTwo;

        // Use this for initialization
        void Start()
        {
			// The magnifier stays enabled; the other tools wait for their stages.
			NailClipper.GetComponent<BoxCollider>().enabled = false;
            TweezerCottonFinger.GetComponent<BoxCollider>().enabled = false;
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
            // step1 is set in Start, so this runs on the first frame and replaces the magnifier
            // hint at once.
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
            // Waits until ExtraNail2 is gone, then shows Star1 and unlocks the tweezer and cotton.
            if (step2 == true && GameObject.Find("ExtraNail2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenSecond/character2/Toolss2/Star1").SetActive(true);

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
            // Both DirtNail21 and DirtNail22 must be gone; this finger has no foot file stage and
            // goes straight to the cuticle remover.
            if (step3 == true && GameObject.Find("DirtNail21") == null && GameObject.Find("DirtNail22") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenSecond/character2/Toolss2/Star2").SetActive(true);

                CuticleRemover.GetComponent<BoxCollider>().enabled = true;
                CuticleRemover.GetComponent<SpriteRenderer>().color = Color.white;
                
                CuticleRemoverTUTProp = Instantiate(CuticleRemoverTUT);
                CuticleRemoverTUTProp.transform.parent = this.transform;
                CuticleRemoverTUTProp.transform.localPosition = new Vector3(-25f, 261f, 0f);
                CuticleRemoverTUTProp.transform.localScale = new Vector3(80f, 75f, 0f);

                Destroy(TweezerCottonFingerTUTProp);
                
                step4 = true;
                step3 = false;
            }
            // Cuticle2 being gone ends the sequence; this stores FingerScreen2 as 2, while the
            // first finger's script stores 1 under its own key.
            if (step4 == true && GameObject.Find("Cuticle2") == null)
            {
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/FingerCleanScreenSecond/character2/Toolss2/Star3").SetActive(true);

                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Finger2").SetActive(false);

                Destroy(CuticleRemoverTUTProp);
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/Tools/Magnifier").GetComponent<BoxCollider>().enabled = true;
                StartCoroutine(CloseFingerScreen());
                PlayerPrefs.SetInt("FingerScreen2", 2);
                GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter3(Clone)/forCharacter3/character/Problems/Star2").SetActive(true);
                step4 = false;
            }
        }

        /// <summary>
        /// Three seconds after the last stage it hides FingerTwo; with GetInt defaulting to 0, the
        /// ad is shown unless NOADSFootDoctor is exactly 1.
        /// </summary>
        IEnumerator CloseFingerScreen()
        {
            yield return new WaitForSeconds(3);
            FingerTwo.SetActive(false);
			if (PlayerPrefs.GetInt("NOADSFootDoctor") != 1)
			{
				gameplayProperties.instance.ShowInterstitial();
				Debug.Log("ShowInterstitial");
			}
		}
    }
