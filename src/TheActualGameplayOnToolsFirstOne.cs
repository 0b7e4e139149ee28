/*
 * Runs one tool's contact part against problem spots in the play scene. The tool is picked by the
 * name of this object's own collider, and each spot by the name of the collider it touches.
 * OnTriggerStay does the work on contact: it activates an object for the selected character, plays
 * a sound through SoundManager, and spawns effect prefabs, starts animations or swaps sprites. It
 * then starts HideGameobjectAfterItsDone on the touched object, which waits a tool-specific time,
 * deactivates spots that have children, switches the character object off, clears count and
 * restores what the tool turned off. OnTriggerExit resets countForSound so the next contact counts
 * as new. For the spray and corn tools it also pins the spot's alpha tween at its current alpha.
 */
using UnityEngine;
using System.Collections;

public class TheActualGameplayOnToolsFirstOne : MonoBehaviour
{

    public GameObject problemToBeSolvedByRemovingAlpha;
    public GameObject particleEffectOnTeeth;
    /// <summary>
    /// Prefabs copied at run time: the spray copies injectionForFungus and sprayParticle, the
    /// tweezer copies needleForChocolateRemoving, and the corn remover copies whitegoo.
    /// </summary>
    public GameObject injectionForFungus;
    public GameObject needleForChocolateRemoving;
    public GameObject sprayParticle;
    public GameObject brushFogParticle;
    public GameObject whitegoo;
    GameObject particleSystemPositioningGameobject;
    /// <summary>
    /// Each holds only the most recent copy. A new Instantiate overwrites the reference, while
    /// earlier copies stay in the scene under the target they were parented to.
    /// </summary>
    GameObject injectionForFungusPositioning;
    GameObject needleForChocolateRemovingPositioning;
    GameObject sprayParticlePositioning;
    GameObject brushFogParticlePositioning;
    /// <summary>
    /// Set to 1 when the tweezer or spray starts on a target. Those branches require count == 0, so
    /// they do nothing more until HideGameobjectAfterItsDone sets it back to 0 after its wait.
    /// </summary>
    int count = 0;
    /// <summary>
    /// Counts matching stay frames since the last trigger exit, so 1 marks the first frame of a
    /// contact. Sounds play only then, and for the cotton, needle and corn tools the whole action
    /// runs only then.
    /// </summary>
    int countForSound = 0;

    /// <summary>
    /// Progress flags for the needle's three four-stage sequences: step1 to step5 for the Blood1
    /// group, step6 to step10 for Blood2, and step11 to step15 for Blood3. They are only ever set
    /// to true, so the stage a group has reached carries over from one contact to the next.
    /// </summary>
    bool step1 = false;
    bool step2 = false;
    bool step3 = false;
    bool step4 = false;
    bool step5 = false;
    bool step6 = false;
    bool step7 = false;
    bool step8 = false;
    bool step9 = false;
    bool step10 = false;
    bool step11 = false;
    bool step12 = false;
    bool step13 = false;
    bool step14 = false;
    bool step15 = false;

    GameObject needleWithChocolate;
    /// <summary>
    /// Filled in Start from TweezerGlass1 to TweezerGlass3 and enabled and played by the cotton
    /// tool.
    /// </summary>
    Animator TweezerGlassAnim1;
    Animator TweezerGlassAnim2;
    Animator TweezerGlassAnim3;
    Animator XrayBugAnim;

    /// <summary>
    /// Animation objects that the cotton tool activates, one per redness spot. The coroutine hides
    /// all three again once any redness spot is inactive.
    /// </summary>
    public GameObject TweezerGlass1;
    public GameObject TweezerGlass2;
    public GameObject TweezerGlass3;
    public GameObject XrayBug;

    /// <summary>
    /// Read only for activeInHierarchy, at the end of the cotton tool's coroutine run.
    /// </summary>
    public GameObject RednessGlass1;
    public GameObject RednessGlass2;
    public GameObject RednessGlass3;

    /// <summary>
    /// Sprite renderers whose sprite the needle swaps at each stage of groups 1, 2 and 3
    /// respectively.
    /// </summary>
    public GameObject Blood1;
    public GameObject Blood2;
    public GameObject Blood3;

    void Update()
    {
    }
    /// <summary>
    /// Caches the three tweezer-glass animators so the cotton branch can enable and play them
    /// later. TweezerGlass1 to TweezerGlass3 must be assigned, or GetComponent fails here.
    /// </summary>
    void Start()
    {
        TweezerGlassAnim1 = TweezerGlass1.GetComponent<Animator>();
        TweezerGlassAnim2 = TweezerGlass2.GetComponent<Animator>();
        TweezerGlassAnim3 = TweezerGlass3.GetComponent<Animator>();
    }
    /// <summary>
    /// Ends a contact. Clearing countForSound makes the next matching stay frame count as the first
    /// again, which re-arms the sound and, for the cotton, needle and corn tools, the whole action.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        countForSound = 0;
        if (GetComponent<Collider>().name == "TweezerCottonGlassPartToBeUsed")
        {

        }
        else
        {
            // Every tool except the cotton tweezer turns looping off on audioSource2, so a looping
            // clip stops after its current pass. The cotton tool leaves the loop setting as it is.
            SoundManager.instance.audioSource2.loop = false;
        }
        if (GetComponent<Collider>().name == "TweezerGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "Glass1")
            {
            }
            else if (other.GetComponent<Collider>().name == "Glass2")
            {

            }
            else if (other.GetComponent<Collider>().name == "Glass3")
            {

            }
        }
        else if (GetComponent<Collider>().name == "MedSprayGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "ToeCrack" ||
                other.GetComponent<Collider>().name == "HeelCrack1" ||
                other.GetComponent<Collider>().name == "HeelCrack2"

                )
            {
                // Setting both ends of the crack's TweenAlpha to the sprite's present alpha pins
                // the fade where it stands. Any further tweening of it then yields that same
                // alpha, so a crack left midway keeps its partly faded look.
                other.GetComponent<Collider>().gameObject.GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().gameObject.GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
            }
        }
        else if (
            GetComponent<Collider>().name == "CornRemoverGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "Corn1" ||
                other.GetComponent<Collider>().name == "Corn2"

            )
            {
                // Same pinning for the corn spots, so each corn keeps the alpha it had when the
                // remover left it.
                other.GetComponent<Collider>().gameObject.GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
                other.GetComponent<Collider>().gameObject.GetComponent<TweenAlpha>().to = other.GetComponent<SpriteRenderer>().color.a;
            }
        }
        else if (
            GetComponent<Collider>().name == "SurgicalNeedleGlassPartToBeUsed")
        {
            // The needle switches the character object off on exit, balancing the faceChange call
            // that each needle contact makes.
            faceChangeExit();
        }
    }

    /// <summary>
    /// Finishes one tool action on toBeDisabled after a delay chosen by tool: 1.5 s for the tweezer
    /// and corn remover, 0.1 s for the needle, and 3 s for the spray and cotton. It then turns the
    /// character object off and sets count to 0. Finally it brings back what the tool hid: the tool
    /// sprite, and for the cotton and corn tools their BoxCollider.
    /// </summary>
    IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled)
    {
        // Hiding the parent sprite makes the tool itself vanish while its effect plays. The needle
        // is not in this list and stays visible.
        if (GetComponent<Collider>().name == "MedSprayGlassPartToBeUsed" ||
        GetComponent<Collider>().name == "TweezerCottonGlassPartToBeUsed" ||
        GetComponent<Collider>().name == "TweezerGlassPartToBeUsed"||
        GetComponent<Collider>().name == "CornRemoverGlassPartToBeUsed"
        )
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (GetComponent<Collider>().name == "TweezerGlassPartToBeUsed" ||
        GetComponent<Collider>().name == "CornRemoverGlassPartToBeUsed"
        )
        {
            yield return new WaitForSeconds(1.5f);
            // In this branch a target is deactivated only when it has at least one child and is
            // tagged Stars. Any other target stays active.
            if (toBeDisabled.transform.childCount > 0)
            {
                if (toBeDisabled.tag == "Stars")
                {
                    // The first child's particle system is played and then moved up to the tool's
                    // grandparent before the target is deactivated. Because deactivating a parent
                    // also deactivates its children, the move lets the effect keep showing.
                    toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    toBeDisabled.transform.GetChild(0).transform.parent = transform.parent.parent;
                    toBeDisabled.SetActive(false);
                }
            }
            faceChangeExit();
            // Clearing count lets the tweezer and spray branches of OnTriggerStay, which require
            // count == 0, act on their next target.
            count = 0;
        }
        else if (GetComponent<Collider>().name == "SurgicalNeedleGlassPartToBeUsed")
        {
            // The needle waits only 0.1 s, because its visible work, the sprite swaps, was already
            // done in OnTriggerStay.
            yield return new WaitForSeconds(0.1f);
            if (toBeDisabled.transform.childCount > 0)
            {
                if (toBeDisabled.tag == "Stars")
                {
                    toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    toBeDisabled.transform.GetChild(0).transform.parent = transform.parent.parent;
                    toBeDisabled.SetActive(false);
                }
            }
            faceChangeExit();
            count = 0;
        }
        else
        {
            // Spray and cotton path: after 3 s a target with children is deactivated whether or
            // not it is tagged Stars. In the Stars case its particle child is released first, as
            // above.
            yield return new WaitForSeconds(3f);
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
        // The tool sprite comes back only for the tools that hid it. The needle skips all of these
        // branches.
        if (GetComponent<Collider>().name == "MedSprayGlassPartToBeUsed" ||
        GetComponent<Collider>().name == "TweezerGlassPartToBeUsed")
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
        }
        else if (GetComponent<Collider>().name == "TweezerCottonGlassPartToBeUsed")
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            // Re-enables the trigger that the cotton branch of OnTriggerStay switched off, so the
            // cotton can start on another redness spot.
            gameObject.GetComponent<BoxCollider>().enabled = true;
            // When any of the three redness spots is no longer active, all three tweezer-glass
            // objects are hidden. Each branch does the same, so it makes no difference which spot
            // is the inactive one.
            if (!RednessGlass1.activeInHierarchy)
            {
                TweezerGlass1.SetActive(false);
                TweezerGlass2.SetActive(false);
                TweezerGlass3.SetActive(false);

            }
            else if (!RednessGlass2.activeInHierarchy)
            {
                TweezerGlass1.SetActive(false);
                TweezerGlass2.SetActive(false);
                TweezerGlass3.SetActive(false);
            }
            else if (!RednessGlass3.activeInHierarchy)
            {
                TweezerGlass1.SetActive(false);
                TweezerGlass2.SetActive(false);
                TweezerGlass3.SetActive(false);
            }
        }
        else if (GetComponent<Collider>().name == "CornRemoverGlassPartToBeUsed")
        {
            transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            // Turns the corn remover's collider, switched off on contact, back on 1.5 s after the
            // contact.
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// Runs every physics step while a collider stays in this trigger. It picks the branch by this
    /// tool's collider name, then the target by the other collider's name. The tweezer and spray
    /// branches act once per count cycle. The cotton, needle and corn branches act only on the stay
    /// frame where countForSound has just become 1.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (GetComponent<Collider>().name == "TweezerGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "Glass1" && count == 0)
            {
                faceChange();
                countForSound += 1;
                // The sound is tried only on the first counted frame. Apply is called only while
                // audioSource2 is not playing, so a clip already playing on it is left alone.
                if (countForSound == 1)
                {
                    if (SoundManager.instance.audioSource2.isPlaying == false)
                    {
                        SoundManager.instance.Apply();

                    }
                }
                // With count now 1, later stay frames on Glass1, Glass2 or Glass3 skip all three
                // branches until the coroutine resets count.
                count += 1;
                // The needle copy becomes a child of the glass, so it moves with the glass and is
                // deactivated along with it if the glass is deactivated. Local position and
                // rotation differ per glass. sortingOrder 8 draws it over sprites with a lower
                // order in the same sorting layer.
                needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
                needleForChocolateRemovingPositioning.transform.parent = other.transform;
                needleForChocolateRemovingPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(0.85f, 0.65f, 1f);
                needleForChocolateRemovingPositioning.transform.localRotation = Quaternion.Euler(0f, 0f, 125f);
                needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;
                StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
            }
            else if (other.GetComponent<Collider>().name == "Glass2" && count == 0)
            {
                faceChange();
                countForSound += 1;
                if (countForSound == 1)
                {
                    if (SoundManager.instance.audioSource2.isPlaying == false)
                    {
                        SoundManager.instance.Apply();
                    }
                }
                count += 1;
                needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
                needleForChocolateRemovingPositioning.transform.parent = other.transform;
                needleForChocolateRemovingPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(0.679f, 0.668f, 1f);
                // For Glass2 the needle is turned -175° about Y as well as about Z, which flips
                // its facing compared with Glass1.
                needleForChocolateRemovingPositioning.transform.localRotation = Quaternion.Euler(0f, -175f, -132f);
                needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;
                StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
            }
            else if (other.GetComponent<Collider>().name == "Glass3" && count == 0)
            {
                faceChange();
                countForSound += 1;
                if (countForSound == 1)
                {
                    if (SoundManager.instance.audioSource2.isPlaying == false)
                    {
                        SoundManager.instance.Apply();
                    }
                }
                count += 1;
                needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
                needleForChocolateRemovingPositioning.transform.parent = other.transform;
                needleForChocolateRemovingPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(-0.65f, 0.869f, 1f);
                needleForChocolateRemovingPositioning.transform.localRotation = Quaternion.Euler(0f, -0f, -150f);
                needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;
                StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
            }

        }
        //Spray and Cotton Logic.
        else if (GetComponent<Collider>().name == "MedSprayGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "ToeCrack" ||
                other.GetComponent<Collider>().name == "HeelCrack1" ||
                other.GetComponent<Collider>().name == "HeelCrack2")
            {
                if (other.GetComponent<Collider>().name == "ToeCrack" && count == 0)
                {
                    faceChange();
                    countForSound += 1;
                    if (countForSound == 1)
                    {
                        // SprayingOnProblems is called on the first counted frame without the
                        // isPlaying check that the other tools make.
                        SoundManager.instance.SprayingOnProblems();
                    }
                    count += 1;
                    // Each crack gets two copies parented to it, the injectionForFungus sprite and
                    // the sprayParticle effect, both placed by offsets relative to the crack.
                    injectionForFungusPositioning = Instantiate(injectionForFungus);
                    injectionForFungusPositioning.transform.parent = other.transform;
                    injectionForFungusPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                    injectionForFungusPositioning.transform.localPosition = new Vector3(-1f, -0.72f, 1f);
                    injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                    sprayParticlePositioning = Instantiate(sprayParticle);
                    sprayParticlePositioning.transform.parent = other.transform;
                    sprayParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                    sprayParticlePositioning.transform.localPosition = new Vector3(-0.27f, 0f, 0f);
                    sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 180f, -90f);
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
                else if (other.GetComponent<Collider>().name == "HeelCrack1" && count == 0)
                {
                    faceChange();
                    countForSound += 1;
                    if (countForSound == 1)
                    {
                        SoundManager.instance.SprayingOnProblems();
                    }
                    count += 1;
                    injectionForFungusPositioning = Instantiate(injectionForFungus);
                    injectionForFungusPositioning.transform.parent = other.transform;
                    injectionForFungusPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                    injectionForFungusPositioning.transform.localPosition = new Vector3(-1f, -0.7f, 1f);
                    injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                    sprayParticlePositioning = Instantiate(sprayParticle);
                    sprayParticlePositioning.transform.parent = other.transform;
                    sprayParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                    sprayParticlePositioning.transform.localPosition = new Vector3(-0.35f, 0f, 0f);
                    sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 180f, -90f);
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
                else if (other.GetComponent<Collider>().name == "HeelCrack2" && count == 0)
                {
                    faceChange();
                    countForSound += 1;
                    if (countForSound == 1)
                    {
                        SoundManager.instance.SprayingOnProblems();
                    }
                    count += 1;
                    injectionForFungusPositioning = Instantiate(injectionForFungus);
                    injectionForFungusPositioning.transform.parent = other.transform;
                    injectionForFungusPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                    // HeelCrack2 mirrors the other two placements: positive X offsets, a 180° Y
                    // turn on the injection, and +90° instead of -90° about Z on the spray.
                    injectionForFungusPositioning.transform.localPosition = new Vector3(1.2f, -0.61f, 1f);
                    injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                    sprayParticlePositioning = Instantiate(sprayParticle);
                    sprayParticlePositioning.transform.parent = other.transform;
                    sprayParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
                    sprayParticlePositioning.transform.localPosition = new Vector3(0.46f, 0f, 0f);
                    sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 180f, 90f);
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
            }
        }
        else if (GetComponent<Collider>().name == "TweezerCottonGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "RednessGlass1" ||
            other.GetComponent<Collider>().name == "RednessGlass2" || other.GetComponent<Collider>().name == "RednessGlass3")
            {
                countForSound += 1;
                // The whole cotton action sits inside the first-frame check, so it runs once per
                // contact. It also switches this BoxCollider off, and the coroutine turns it back
                // on after 3 s.
                if (countForSound == 1)
                {
                    if (SoundManager.instance.audioSource2.isPlaying == false)
                    {
                        SoundManager.instance.TweezerCotton();
                    }
                    if (other.GetComponent<Collider>().name == "RednessGlass1")
                    {
                        faceChange();
                        // Activates the matching tweezer-glass object and plays the animator state
                        // named like that object, using the animator cached in Start.
                        TweezerGlass1.SetActive(true);
                        TweezerGlassAnim1.enabled = true;
                        TweezerGlassAnim1.Play("TweezerGlass1");
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    else if (other.GetComponent<Collider>().name == "RednessGlass2")
                    {
                        faceChange();
                        TweezerGlass2.SetActive(true);
                        TweezerGlassAnim2.enabled = true;
                        TweezerGlassAnim2.Play("TweezerGlass2");
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    else if (other.GetComponent<Collider>().name == "RednessGlass3")
                    {
                        faceChange();
                        TweezerGlass3.SetActive(true);
                        TweezerGlassAnim3.enabled = true;
                        TweezerGlassAnim3.Play("TweezerGlass3");
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
            }
        }
        // Needle Logic.
        else if (GetComponent<Collider>().name == "SurgicalNeedleGlassPartToBeUsed")
        {
            // Twelve target colliders in three groups of four: Blood11 to Blood14 change Blood1,
            // Blood21 to Blood24 change Blood2, and Blood31 to Blood34 change Blood3.
            if (other.GetComponent<Collider>().name == "Blood11" ||
        other.GetComponent<Collider>().name == "Blood12" || other.GetComponent<Collider>().name == "Blood13" ||
        other.GetComponent<Collider>().name == "Blood14" || other.GetComponent<Collider>().name == "Blood21" ||
        other.GetComponent<Collider>().name == "Blood22" || other.GetComponent<Collider>().name == "Blood23" ||
        other.GetComponent<Collider>().name == "Blood24" || other.GetComponent<Collider>().name == "Blood31" ||
        other.GetComponent<Collider>().name == "Blood32" || other.GetComponent<Collider>().name == "Blood33" ||
        other.GetComponent<Collider>().name == "Blood34")
            {
                countForSound += 1;
                if (countForSound == 1)
                {
                    if (SoundManager.instance.audioSource2.isPlaying == false)
                    {
                        SoundManager.instance.Apply();
                    }
                    // A group advances one stage per contact, because earlier flags stay true and
                    // their blocks run again. Group 1 traced: touching Blood11 sets sprite 5,
                    // disables Blood11's collider and enables Blood12's. Touching Blood12 sets 5
                    // then 6, disables Blood12 and enables Blood13. Touching Blood13 ends on 7 and
                    // enables Blood14. Touching Blood14 ends on 8, disables Blood14, deactivates
                    // Blood4 and starts the coroutine.
                    if (other.GetComponent<Collider>().name == "Blood11" ||
                other.GetComponent<Collider>().name == "Blood12" || other.GetComponent<Collider>().name == "Blood13" ||
                other.GetComponent<Collider>().name == "Blood14")
                    {
                        // step1 and step2 are set on every group-1 contact, so the first-stage
                        // sprite and collider swap always run before the later stage checks.
                        step1 = true;
                        faceChange();
                        if (step1)
                        {
                            // Resources.Load finds the sprite by this path under a Resources
                            // folder. Swaps made in one call land in the same frame, so only the
                            // last sprite set is drawn.
                            Blood1.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("5");
                            step2 = true;
                        }
                        if (step2)
                        {
                            // GameObject.Find returns only active objects, so each Blood collider
                            // object must be active when a stage runs for these lookups to
                            // succeed.
                            GameObject.Find("Blood11").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood12").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood12")
                            {
                                Blood1.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("6");
                                step3 = true;
                            }
                        }
                        if (step3)
                        {
                            GameObject.Find("Blood12").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood13").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood13")
                            {
                                Blood1.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("7");
                                step4 = true;
                            }
                        }
                        if (step4)
                        {
                            GameObject.Find("Blood13").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood14").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood14")
                            {
                                Blood1.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("8");
                                step5 = true;
                            }
                        }
                        if (step5)
                        {
                            GameObject.Find("Blood14").GetComponent<Collider>().enabled = false;
                            // Once group 1 reaches its last stage, this object is deactivated by
                            // its full hierarchy path, which ties the branch to that panel layout.
                            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/character/Problems/Blood4").SetActive(false);
                            // The coroutine receives the collider object touched last, Blood14
                            // here, and ends the needle action after 0.1 s.
                            StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                        }

                    }
                    else if (other.GetComponent<Collider>().name == "Blood21" ||
                                 other.GetComponent<Collider>().name == "Blood22" || other.GetComponent<Collider>().name == "Blood23" ||
                                 other.GetComponent<Collider>().name == "Blood24")
                    {
                        // Group 2 follows the group-1 pattern with step6 to step10 and sprites 17
                        // to 20, and finally deactivates Blood5.
                        step6 = true;
                        faceChange();
                        if (step6)
                        {
                            Blood2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("17");
                            step7 = true;
                        }
                        if (step7)
                        {
                            GameObject.Find("Blood21").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood22").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood22")
                            {
                                Blood2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("18");
                                step8 = true;
                            }
                        }
                        if (step8)
                        {
                            GameObject.Find("Blood22").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood23").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood23")
                            {
                                Blood2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("19");
                                step9 = true;
                            }
                        }
                        if (step9)
                        {
                            GameObject.Find("Blood23").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood24").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood24")
                            {
                                Blood2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("20");
                                step10 = true;
                            }
                        }
                        if (step10)
                        {
                            GameObject.Find("Blood24").GetComponent<Collider>().enabled = false;
                            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/character/Problems/Blood5").SetActive(false);
                            StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                        }
                    }
                    else if (other.GetComponent<Collider>().name == "Blood31" ||
                                 other.GetComponent<Collider>().name == "Blood32" || other.GetComponent<Collider>().name == "Blood33" ||
                                 other.GetComponent<Collider>().name == "Blood34")
                    {
                        // Group 3 repeats it with step11 to step15 and sprites 21 to 24, and
                        // finally deactivates Blood6.
                        step11 = true;
                        faceChange();
                        if (step11)
                        {
                            Blood3.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("21");
                            step12 = true;
                        }
                        if (step12)
                        {
                            GameObject.Find("Blood31").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood32").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood32")
                            {
                                Blood3.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("22");
                                step13 = true;
                            }
                        }
                        if (step13)
                        {
                            GameObject.Find("Blood32").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood33").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood33")
                            {
                                Blood3.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("23");
                                step14 = true;
                            }
                        }
                        if (step14)
                        {
                            GameObject.Find("Blood33").GetComponent<Collider>().enabled = false;
                            GameObject.Find("Blood34").GetComponent<Collider>().enabled = true;

                            if (other.GetComponent<Collider>().name == "Blood34")
                            {
                                Blood3.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("24");
                                step15 = true;
                            }
                        }
                        if (step15)
                        {
                            GameObject.Find("Blood34").GetComponent<Collider>().enabled = false;
                            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/forCharacterOneTwo/character/Problems/Blood6").SetActive(false);
                            StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                        }
                    }

                }
            }
        }
        else if (GetComponent<Collider>().name == "CornRemoverGlassPartToBeUsed")
        {
            if (other.GetComponent<Collider>().name == "Corn1" ||
            other.GetComponent<Collider>().name == "Corn2")
            {
                // Like the cotton, the corn action runs once per contact and turns this
                // BoxCollider off. The coroutine restores it after 1.5 s.
                countForSound += 1;
                if (countForSound == 1)
                {
                    if (SoundManager.instance.audioSource2.isPlaying == false)
                    {
                        SoundManager.instance.Apply();
                    }
                    if (other.GetComponent<Collider>().name == "Corn1")
                    {
                        faceChange();
                        // The whitegoo copy is parented to the corn's parent rather than to the
                        // corn, so its visibility does not depend on the corn staying active.
                        brushFogParticlePositioning = Instantiate(whitegoo);
                        brushFogParticlePositioning.transform.parent = other.transform.parent;
                        brushFogParticlePositioning.transform.localScale = new Vector3(50f, 40f, 1f);
                        // The local position is set only when this tool's great-grandparent is
                        // named forCharacterOneTwo. Otherwise the copy keeps the world position it
                        // was instantiated at, since assigning transform.parent keeps world
                        // position.
                        if (GetComponent<Collider>().transform.parent.parent.parent.name == "forCharacterOneTwo")
                        {
                            brushFogParticlePositioning.transform.localPosition = new Vector3(-94f, -47f, 0f);
                        }
                        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -50f);
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    else if (other.GetComponent<Collider>().name == "Corn2")
                    {
                        faceChange();
                        brushFogParticlePositioning = Instantiate(whitegoo);
                        brushFogParticlePositioning.transform.parent = other.transform.parent;
                        brushFogParticlePositioning.transform.localScale = new Vector3(50f, 40f, 1f);
                        if (GetComponent<Collider>().transform.parent.parent.parent.name == "forCharacterOneTwo")
                        {
                            brushFogParticlePositioning.transform.localPosition = new Vector3(-116f, -146f, 0f);
                        }
                        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -30f);
                        gameObject.GetComponent<BoxCollider>().enabled = false;
                    }
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
            }
        }
    }
    /// <summary>
    /// Activates the MainCharacterNf object for the character index stored under the
    /// SelectedCharacterIndex preference, from 1 to 4. Any other value, including the 0 that GetInt
    /// returns for a missing key, changes nothing.
    /// </summary>
    void faceChange()
    {
        if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
        {
            //for character 1.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter1f").SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
        {
            //for character 2.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter2f").SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
        {
            //for character 3.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter3f").SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
        {
            //for character 4.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter4f").SetActive(true);
        }
    }
    /// <summary>
    /// Counterpart of faceChange that deactivates the same per-character object. It is called on
    /// needle exit and at the end of every coroutine run.
    /// </summary>
    void faceChangeExit()
    {
        if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
        {
            //for character 1.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter1f").SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
        {
            //for character 2.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter2f").SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
        {
            //for character 3.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter3f").SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
        {
            //for character 4.
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter4f").SetActive(false);
        }
    }
}
