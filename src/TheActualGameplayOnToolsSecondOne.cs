/*
 * Runs the treatment steps for a swelling and broken bone scene from trigger contacts. The same
 * script sits on several tool tips, and each branch is chosen first by this object's own collider
 * name, then by the name of the collider it touches. OnTriggerStay fades or reveals the target,
 * swaps the face and starts HideGameobjectAfterItsDone once per contact, and OnTriggerExit undoes
 * the per-contact state. The countForSound and count fields make one-shot actions fire once, and
 * they must be reset before a tool can act again. Finished steps light a star marker, and the
 * knife step leads into the X-ray and broken bone step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Timers;

public class TheActualGameplayOnToolsSecondOne : MonoBehaviour
{
    /// <summary>
    /// OnTriggerStay writes the latest touched target here, and nothing in this class reads it
    /// back.
    /// </summary>
    public GameObject problemToBeSolvedByRemovingAlpha;
    /// <summary>
    /// Prefab spawned once as a child of a faded target, either bone whiteness or the swell, when
    /// its alpha drops to 0.2 or less.
    /// </summary>
    public GameObject particleEffectOnTeeth;
    public GameObject  sprayParticle;
    /// <summary>
    /// Prefab for the vacuum fog; the live copy is kept in brushFogParticlePositioning.
    /// </summary>
    public GameObject brushFogParticle;
    GameObject particleSystemPositioningGameobject;
    GameObject sprayParticlePositioning;
    /// <summary>
    /// Holds either the current vacuum fog copy or the latest ointment goo copy; OnTriggerExit
    /// destroys what it holds only when this is the vacuum tool.
    /// </summary>
    GameObject brushFogParticlePositioning;
    /// <summary>
    /// Prefab for the ointment goo placed next to each treated bone mark.
    /// </summary>
    public GameObject whitegoo;

    /// <summary>
    /// Guards the particle spawn in the fading branches: 0 means nothing has spawned yet, it
    /// becomes 1 at spawn, and the hide coroutine sets it back to 0 after its wait.
    /// </summary>
    int count = 0;
    /// <summary>
    /// Counts OnTriggerStay frames in the current contact, and one-shot actions fire only when it
    /// equals 1, on the first frame. OnTriggerExit resets it, so each new contact gets one more
    /// shot.
    /// </summary>
    int countForSound = 0;

    /// <summary>
    /// Stitch progress flags. Nothing here clears them, so progress through StitchSwell1 to 4 is
    /// kept across contacts for the life of this component.
    /// </summary>
    bool step1;
    bool step2;
    bool step3;
    bool step4;
    bool step5;
    GameObject needleWithChocolate;

    public GameObject BrokenBones;
    public GameObject LotionOnSwell;
    public GameObject CutSwell;
    public GameObject IceEffect;

    public GameObject BandageSwell;
    /// <summary>
    /// Cached in Start from BandageSwell.
    /// </summary>
    Animator BandageSwellAnim;


    public GameObject Applylotion;
    public GameObject Cut;
    public GameObject Xray;
    public GameObject Stitch;


    Vector3 current;
    Vector3 target;

    //Line anim speed
    float speed;


    /// <summary>
    /// Empty; all the behaviour comes from trigger callbacks, coroutines and Invoke.
    /// </summary>
    private void Update()
    {
     
    }

    void Start()
    {
        // BandageSwell must be assigned, or this line throws before IceEffect is hidden.
        BandageSwellAnim = BandageSwell.GetComponent<Animator>();
        IceEffect.SetActive(false);
    }

    void OnTriggerExit(Collider other)
    {
        // Any exit hides the ice effect, whichever tool this is.
        IceEffect.SetActive(false);

        // Resetting here lets the next contact fire the one-shot actions again.
        countForSound = 0;
        // GetComponent<Collider>().name is this GameObject's name, so this tests which tool tip
        // the script is on. The scissor tip keeps audioSource2 looping, and every other tool turns
        // looping off so a looped sound such as the vacuum stops at the end of its clip.
        if (GetComponent<Collider>().name == "ScissorPartToBeUsed")
        {
        }
        else
        {
            //To ne sure all audio of any tool is off
            SoundManager.instance.audioSource2.loop = false;
        }

        if (GetComponent<Collider>().name == "KnifeSwellPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "CutSwell")
            {
                // Setting both from and to to the current alpha freezes the fade where it stands,
                // so a partly faded target stays partly faded until the tool returns.
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
            }
        }

        else if (GetComponent<Collider>().name == "VaccumPipeSwellPartToBeUsed")
        {
            // Removes the fog copy spawned on the first frame of this contact.
            Destroy(brushFogParticlePositioning);
            if (other.GetComponent<Collider>().name == "BoneWhiteness")
            {
                // Same freeze as for CutSwell, so the whiteness keeps the alpha it had when the
                // pipe left.
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
            }
        }

        else if (GetComponent<Collider>().name == "BoneOintmentSwellPartToBeUsed")
        {
            // Freezes the tween on whichever of the three bone marks the ointment leaves.
            if (other.GetComponent<Collider>().name == "BoneRedness1" || other.GetComponent<Collider>().name == "BoneRedness2" || other.GetComponent<Collider>().name == "BoneYellowness")
            {
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
            }
        }

        else if (GetComponent<Collider>().name == "TweezerCottonSwellPartToBeUsed")
        {
        }

        else if (GetComponent<Collider>().name == "BandageRollSwellPartToBeUsed")
        {
               // Restores the normal face that faceChange swapped in during contact.
               faceChangeExit();

        }
        else if (GetComponent<Collider>().name == "SurgicalNeedleSwellPartToBeUsed")
        {
                faceChangeExit();

        }
        else if (GetComponent<Collider>().name == "IcePackSwellPartToBeUsed")
        {
            IceEffect.SetActive(false);
            faceChangeExit();
        }
    }

    /// <summary>
    /// Finishes a treatment after its one-shot trigger. It hides the tool sprite for some tools,
    /// waits, releases a star particle, restores the face and resets count, then runs the tool's
    /// completion step. It reads this object's name again, so it acts for the tool that started it.
    /// </summary>
    IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled)
    {
        if(GetComponent<Collider>().name == "TweezerCottonSwellPartToBeUsed" || GetComponent<Collider>().name == "KnifeSwellPartToBeUsed" || GetComponent<Collider>().name == "BandageRollSwellPartToBeUsed")
        {
            // The tool's parent holds the visible tool sprite. It stays hidden during the wait and
            // is shown again at the end for these three tools.
            transform.parent.GetComponent<SpriteRenderer>().enabled = false;
        }
        
        if(GetComponent<Collider>().name == "TweezerCottonSwellPartToBeUsed" || GetComponent<Collider>().name == "KnifeSwellPartToBeUsed" ||  GetComponent<Collider>().name == "BandageRollSwellPartToBeUsed")
        {
            yield return new WaitForSeconds(2);
            if (toBeDisabled.transform.childCount > 0)
            {
                // For a Stars-tagged target with children, play its first child's ParticleSystem
                // and move that child under the tool's grandparent, so the effect no longer hangs
                // off the target.
                if (toBeDisabled.tag == "Stars")
                {
                    toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    toBeDisabled.transform.GetChild(0).transform.parent = transform.parent.parent;
                }
            }
            faceChangeExit();
            // Clearing count lets a fading branch spawn its particle again on a later target.
            count = 0;

        }
        else if (GetComponent<Collider>().name == "SurgicalNeedleSwellPartToBeUsed")
        {
            // The needle's last stitch waits only 0.1 seconds instead of 2, and this path does
            // nothing after restoring the face and count.
            yield return new WaitForSeconds(.1f);
            if (toBeDisabled.transform.childCount > 0)
            {
                if (toBeDisabled.tag == "Stars")
                {
                    toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    toBeDisabled.transform.GetChild(0).transform.parent = transform.parent.parent;
                }
            }
            faceChangeExit();
            count = 0;

        }
        else
        {
            // The vacuum, ointment and ice pack end here. The target is deactivated only when it
            // has at least one child, such as the particle the fade branches spawn under it; a
            // target with no children stays active.
            yield return new WaitForSeconds(2);
            if (toBeDisabled.transform.childCount > 0)
            {
                if (toBeDisabled.tag == "Stars")
                {
                    toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    toBeDisabled.transform.GetChild(0).transform.parent = transform.parent.parent;
                    toBeDisabled.SetActive(false);
                }
                else
                {
                    toBeDisabled.SetActive(false);
                }
            }
            faceChangeExit();
            count = 0;

        }

        if (GetComponent<Collider>().name == "TweezerCottonSwellPartToBeUsed")
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            // Star1 marks the lotion step as done, and the ApplyLotion tool is put away.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star1").SetActive(true);
            Applylotion.SetActive(false);
        }
        else if (GetComponent<Collider>().name == "KnifeSwellPartToBeUsed")
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            // Star2 marks the cut step as done.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star2").SetActive(true);
            Cut.SetActive(false);
            //if cut part is done that mean we are ready for broken bone scene
            if (Cut.activeInHierarchy == false)
            {
                // Ending the cut starts the X-ray machine animator and sound, and BrokenBonesScene
                // shows BrokenBones five seconds later.
                SoundManager.instance.XrayMachine();
                GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/XrayMachineSwell").GetComponent<Animator>().enabled = true;
                StartCoroutine(BrokenBonesScene());
            }
        }
        else if (GetComponent<Collider>().name == "BandageRollSwellPartToBeUsed")
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            // Both bandage targets stop taking triggers, so the bandage cannot be applied a second
            // time.
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/BandageSwell1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/BandageSwell2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Star4").SetActive(true);
            BandageSwell.SetActive(false);
        }
    }

    /// <summary>
    /// Runs every physics frame while a trigger overlaps this tool tip. Each tool branch also
    /// checks the other collider's name, so touching the wrong target does nothing.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        // This if is separate from the else-if chain below, but a tool has one name, so at most
        // one branch runs.
        if (GetComponent<Collider>().name == "TweezerCottonSwellPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "LotionOnSwell")
            {
                countForSound++;
                // The apply sound starts only on the first frame, and only if audioSource2 is
                // idle. Later frames have countForSound above 1 and never replay it.
                if (countForSound == 1 && !SoundManager.instance.audioSource2.isPlaying)
                {
                    SoundManager.instance.Apply();
                }

                if (other.GetComponent<Collider>().name == "LotionOnSwell")
                {
                    faceChange();
                    GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/ApplyLotion").GetComponent<Animator>().enabled = true;
                    // Turns on the lotion sprite's renderer while the ApplyLotion animator plays.
                    other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                }

                if (countForSound == 1)
                {
                    // Started only on the first frame, so one contact starts one coroutine, which
                    // hides the tool, waits 2 seconds and then lights Star1.
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
                problemToBeSolvedByRemovingAlpha = other.gameObject;

             }
        }


        if (GetComponent<Collider>().name == "KnifeSwellPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "CutSwell")
            {
                // The knife on CutSwell works like the lotion step: the face is swapped every
                // frame, the sound and coroutine run once, and the end brings Star2 and the X-ray.
                faceChange();
                    countForSound++;
                    if (countForSound == 1 && !SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();

                    }

                    GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/Cut").GetComponent<Animator>().enabled = true;
                    other.gameObject.GetComponent<SpriteRenderer>().enabled = true;

                    if (countForSound == 1)
                    {
                        StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                    }
                    problemToBeSolvedByRemovingAlpha = other.gameObject;
                

            }
        }

        else if (GetComponent<Collider>().name == "BandageRollSwellPartToBeUsed")
        {
            
                if (other.GetComponent<Collider>().name == "BandageSwell1")
                {
                    faceChange();
                    countForSound++;
                    if (countForSound == 1 && !SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();

                    }

                    GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/Tools/BandageSwell").GetComponent<Animator>().enabled = true;
                    other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                
                if (countForSound == 1)
                {
                    // BandageSwell2 is shown 1.5 seconds into the contact, before the coroutine's
                    // 2-second wait ends and closes the bandage step.
                    Invoke("Bandage",1.5f);
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }

            }
            

        }

        else if (GetComponent<Collider>().name == "VaccumPipeSwellPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "BoneWhiteness")
            {
                countForSound++;
                // On the first frame, start the looping vacuum sound if nothing is playing, and
                // spawn the fog under the tool's parent at a fixed local scale, position and tilt.
                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.VaccumCleaner();
                        SoundManager.instance.audioSource2.loop = true;
                    }
                    brushFogParticlePositioning = Instantiate(brushFogParticle);
                    brushFogParticlePositioning.transform.parent = transform.parent;
                    brushFogParticlePositioning.transform.localScale = new Vector3(1, 1, 1);
                    brushFogParticlePositioning.transform.localPosition = new Vector3(-0.89f, 4.42f, 0);
                    brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0, 0, -54); 
                }

                // The tween is re-aimed each frame from the current alpha down to 0, so the
                // whiteness keeps fading while the pipe stays on it.
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0f;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();
                problemToBeSolvedByRemovingAlpha = other.gameObject;

                //multiple issues on each swell part
                if (other.GetComponent<Collider>().GetComponent<SpriteRenderer>().color.a <= .2f && count == 0)
                {

                    if (other.GetComponent<Collider>().name == "BoneWhiteness")
                    {
                        count++;
                        particleSystemPositioningGameobject = Instantiate(particleEffectOnTeeth);
                        particleSystemPositioningGameobject.transform.parent = other.transform;
                        particleSystemPositioningGameobject.transform.localPosition = new Vector3(.01447146f, -.06212182f, 2.148542e-05f);
                        StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                    }



                }

                

            }
        }

        else if (GetComponent<Collider>().name == "BoneOintmentSwellPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "BoneRedness1" || other.GetComponent<Collider>().name == "BoneRedness2" || other.GetComponent<Collider>().name == "BoneYellowness")
            {
                // Hides the blue X-ray overlay on every frame the ointment touches a bone mark.
                GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/BlueXray").GetComponent<SpriteRenderer>().enabled = false;
                countForSound++;
                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();
                    }
                    // Each mark gets its own goo copy under the mark's parent, scaled 50 by 40.
                    // The local position is set only when the tool sits three levels below
                    // forCharacterTwoTwo; otherwise the copy keeps the position it was created
                    // with.
                    if (other.GetComponent<Collider>().name == "BoneRedness1")
                    {
                        brushFogParticlePositioning = Instantiate(whitegoo);
                        brushFogParticlePositioning.transform.parent = other.transform.parent;
                        brushFogParticlePositioning.transform.localScale = new Vector3(50, 40, 1);
                        if(GetComponent<Collider>().transform.parent.parent.parent.name == "forCharacterTwoTwo")
                        {
                            brushFogParticlePositioning.transform.localPosition = new Vector3(-167.6f, 74.8f, 0);
                        }
                        
                        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                    else if (other.GetComponent<Collider>().name == "BoneRedness2")
                    {
                        brushFogParticlePositioning = Instantiate(whitegoo);
                        brushFogParticlePositioning.transform.parent = other.transform.parent;
                        brushFogParticlePositioning.transform.localScale = new Vector3(50, 40, 1);
                        if (GetComponent<Collider>().transform.parent.parent.parent.name == "forCharacterTwoTwo")
                        {
                            brushFogParticlePositioning.transform.localPosition = new Vector3(-163.4f, 23.8f, 0);
                        }
                       
                        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                    else if (other.GetComponent<Collider>().name == "BoneYellowness")
                    {
                        brushFogParticlePositioning = Instantiate(whitegoo);
                        brushFogParticlePositioning.transform.parent = other.transform.parent;
                        brushFogParticlePositioning.transform.localScale = new Vector3(50, 40, 1);
                        if (GetComponent<Collider>().transform.parent.parent.parent.name == "forCharacterTwoTwo")
                        {
                            brushFogParticlePositioning.transform.localPosition = new Vector3(-163.1f, 44.5f, 0);
                        }
                        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                    // Started once per contact. After 2 seconds the mark is deactivated only if it
                    // has a child.
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
            }
        }

        else if (GetComponent<Collider>().name == "SurgicalNeedleSwellPartToBeUsed")
        {
            // Stitches must be made in order, and each one needs a new contact, because all the
            // checks run only while countForSound is 1.
            if (other.GetComponent<Collider>().name == "StitchSwell1" || other.GetComponent<Collider>().name == "StitchSwell2" || other.GetComponent<Collider>().name == "StitchSwell3" || other.GetComponent<Collider>().name == "StitchSwell4")
            {
                faceChange();
                countForSound++;
                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();
                    }

                    // On a first contact with StitchSwell1, step2 is set, and the step2 block
                    // moves the active collider to StitchSwell2. A later contact with StitchSwell2
                    // sets step3 and moves on to StitchSwell3, and so on until StitchSwell4 sets
                    // step5. Touching a stitch before its flag is set loads no sprite.
                    step1 = true;
                    if(other.GetComponent<Collider>().name == "StitchSwell1" && step1 == true)
                    {
                        // Resources.Load looks up a sprite named 1 to 4 in a Resources folder, and
                        // each one replaces the Stitch sprite.
                        Stitch.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("1");
                        step2 = true; 
                    }

                    if(step2 == true)
                    {
                        GameObject.Find("StitchSwell1").GetComponent<Collider>().enabled = false;
                        GameObject.Find("StitchSwell2").GetComponent<Collider>().enabled = true;
                        if (other.GetComponent<Collider>().name == "StitchSwell2")
                        {
                            Stitch.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("2");
                            step3 = true;
                        }
                    }

                    if(step3 == true)
                    {
                        GameObject.Find("StitchSwell2").GetComponent<Collider>().enabled = false;
                        GameObject.Find("StitchSwell3").GetComponent<Collider>().enabled = true;
                        if (other.GetComponent<Collider>().name == "StitchSwell3")
                        {
                            Stitch.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("3");
                            step4 = true;
                        }
                    }

                    if(step4 == true)
                    {
                        GameObject.Find("StitchSwell3").GetComponent<Collider>().enabled = false;
                        GameObject.Find("StitchSwell4").GetComponent<Collider>().enabled = true;
                        if (other.GetComponent<Collider>().name == "StitchSwell4")
                        {
                            Stitch.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("4");
                            step5 = true;
                        }
                    }
                    if(step5 == true)
                    {
                        // With all four stitches done, StitchSwell5 is hidden, and the coroutine's
                        // 0.1-second needle path restores the face and resets count.
                        GameObject.Find("StitchSwell4").GetComponent<Collider>().enabled = false;
                        GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoTwo/character/Problems/StitchSwell5").SetActive(false);
                        StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                    }
                    
                    
                }

            }

        }

        else if (GetComponent<Collider>().name == "IcePackSwellPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "Swell")
            {
                // The face stays swapped for as long as the ice pack touches the swell.
                faceChange();
                countForSound++;
                if (countForSound == 1 && !SoundManager.instance.audioSource2.isPlaying)
                {
                    SoundManager.instance.IcePack();
                }

                // The ice effect shows only during contact, because OnTriggerExit turns it off.
                IceEffect.SetActive(true);

                // Same per-frame fade to 0 as the vacuum, and it is frozen on exit.
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0f;
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
                other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();
                problemToBeSolvedByRemovingAlpha = other.gameObject;

                //multiple issues on each swell part
                if (other.GetComponent<Collider>().GetComponent<SpriteRenderer>().color.a <= .2f && count == 0)
                {

                    if (other.GetComponent<Collider>().name == "Swell")
                    {
                        count++;
                        particleSystemPositioningGameobject = Instantiate(particleEffectOnTeeth);
                        particleSystemPositioningGameobject.transform.parent = other.transform;
                        particleSystemPositioningGameobject.transform.localPosition = new Vector3(-.07f, .06f, 8.817115e-06f);
                        StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Activates the alternate face object for the character saved under SelectedCharacterIndex.
    /// GetInt returns 0 for a missing key, and 0 or any value outside 1 to 4 changes nothing. It is
    /// called every stay frame, so activating the object again is repeated.
    /// </summary>
    void faceChange()
    {
        if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter21f").SetActive(true);
        }else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter22f").SetActive(true);
        }else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter23f").SetActive(true);
        }else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter24f").SetActive(true);
        }
        
    }

    /// <summary>
    /// Undoes faceChange with the same index rules. It is called on exit and at the end of the hide
    /// coroutine.
    /// </summary>
    void faceChangeExit()
    {
        if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter21f").SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter22f").SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter23f").SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter24f").SetActive(false);
        }
    }


    /// <summary>
    /// Started from the knife's completion step, right after the X-ray machine animator is enabled.
    /// </summary>
    IEnumerator BrokenBonesScene()
    {
        yield return new WaitForSeconds(5);
        BrokenBones.SetActive(true);
    }

    /// <summary>
    /// Called by name through Invoke from the bandage branch 1.5 seconds after the first contact
    /// frame, so the method name must match that string.
    /// </summary>
    public void Bandage()
    {
        GameObject.Find("BandageSwell2").GetComponent<SpriteRenderer>().enabled = true;
    }

}
