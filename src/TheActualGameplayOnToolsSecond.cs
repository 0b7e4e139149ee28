/*
 * Drives a treatment tool: the tool's own collider name picks which targets it reacts to,
 * OnTriggerStay applies the effect while the tool overlaps a matching target, and OnTriggerExit
 * tidies up when it leaves. Most treatments fire once per contact, when countForSound reaches 1:
 * they play a SoundManager clip, spawn a copy of whitegoo at a fixed local offset and start
 * HideGameobjectAfterItsDone. That coroutine waits one or two seconds, may deactivate the target,
 * may play a star particle, reverts the character face through faceChangeExit and resets count.
 * faceChange and faceChangeExit toggle one of four face objects, chosen by the
 * SelectedCharacterIndex PlayerPref.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TheActualGameplayOnToolsSecond : MonoBehaviour {

	/// <summary>
	/// Objects set in the Inspector: the water shower spawns sprayParticle and
	/// particleEffectOnTeeth, and the other tools except the bandage roll spawn whitegoo;
	/// problemToBeSolvedByRemovingAlpha is overwritten with the dirt object the shower is touching.
	/// </summary>
	public GameObject problemToBeSolvedByRemovingAlpha, particleEffectOnTeeth , sprayParticle , whitegoo;
	/// <summary>
	/// Each holds only the most recently spawned instance, since every new spawn overwrites the
	/// reference; only the scissor's goo is destroyed by this script, after one second.
	/// </summary>
	private GameObject particleSystemPositioningGameobject, sprayParticlePositioning ,  brushFogParticlePositioning;
	/// <summary>
	/// count stays 0 or 1 and stops the shower from starting its finish effect more than once per
	/// patch until the coroutine resets it; countForSound counts stay frames since the last trigger
	/// exit, so checks for == 1 match only the first overlapping frame of a contact.
	/// </summary>
	private int count , countForSound;
	/// <summary>
	/// Filled in Start from Xray, so Xray has to be assigned in the Inspector before play starts.
	/// </summary>
	private Animator XrayAnim1;

	public GameObject Xray;

	void Update () {

	}
    void Start()
    {
        XrayAnim1 = Xray.GetComponent<Animator>();
    }

	/// <summary>
	/// Runs when the tool stops overlapping something: resetting countForSound makes the next
	/// contact count as a first frame again, and for tools that fade their targets the fade is
	/// pinned at its current alpha.
	/// </summary>
	void OnTriggerExit(Collider other)
    {
		countForSound = 0;

		// The scissor keeps audioSource2's loop setting; every other tool turns looping off here,
		// so a looping clip ends after its current pass instead of repeating once the tool is
		// lifted.
		if(this.GetComponent<Collider> ().name == "ScissorPartToBeUsed")
		{

		}

		else
		{
			SoundManager.instance.audioSource2.loop = false;
		}

		if(this.GetComponent<Collider> ().name == "XrayMachinePartToBeUsed")
        {
			if(other.GetComponent<Collider> ().name == "BrokenLegDummy")
			{
			}
		}

		else if(this.GetComponent<Collider> ().name == "OintmentPartToBeUsed")
		{
			if (other.GetComponent<Collider> ().name == "Wound1" || other.GetComponent<Collider> ().name == "Wound2" || other.GetComponent<Collider> ().name == "Wound3") 
			{
				// Writing the current alpha into both ends of the tween leaves it nothing to
				// animate, so a fade in progress holds where it is when the tool leaves the wound.
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		}

		else if(this.GetComponent<Collider> ().name == "BoneOintmentPartToBeUsed")
		{
			if (other.GetComponent<Collider> ().name == "MiddleBoneRed" || other.GetComponent<Collider> ().name == "RightBoneRed" || other.GetComponent<Collider> ().name == "LeftBoneRed") 
			{
				// Same freeze for the red bones: their current alpha becomes both tween ends.
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		}

		else if (this.GetComponent<Collider> ().name == "WaterShowerPartToBeUsed") 
		{
			// Reverts the face shown while spraying; the shower calls faceChange on every stay
			// frame, so the face returns as soon as it touches dirt again.
			faceChangeExit();

			if (other.GetComponent<Collider> ().name == "Dirt1" || other.GetComponent<Collider> ().name == "Dirt2" || other.GetComponent<Collider> ().name == "Dirt3" || other.GetComponent<Collider> ().name == "Dirt4")
			{
				  // The shower restarts a fade toward 0 on every stay frame; freezing it here
				  // means a partly cleaned patch keeps its partial alpha, for example 0.6, until
				  // it is sprayed again.
				  other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				  other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}
		}

		else if(this.GetComponent<Collider> ().name == "BandAidPartToBeUsed")
		{
		}

		else if(this.GetComponent<Collider> ().name == "BandageRollPartToBeUsed")
		{
			// The bandage roll calls faceChange on every stay frame, so the face is reverted here
			// as well as in the coroutine.
			faceChangeExit();
		}
	}

	/// <summary>
	/// Finishes a treatment after a delay. Scissor, bone plate and band-aid hide the tool's parent
	/// sprite while it runs and restore both that sprite and the tool's BoxCollider at the end. The
	/// scissor and bandage roll wait 1 second and leave the target active; every other tool waits 2
	/// seconds and deactivates the target only if it has at least one child.
	/// </summary>
	IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled)
	{
		if(this.GetComponent<Collider> ().name == "ScissorPartToBeUsed" || this.GetComponent<Collider> ().name == "BonePlatePartToBeUsed" || this.GetComponent<Collider> ().name == "BandAidPartToBeUsed")
		{
          this.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
		}

		if(this.GetComponent<Collider> ().name == "ScissorPartToBeUsed" || this.GetComponent<Collider> ().name == "BandageRollPartToBeUsed")
		{
		  yield return new WaitForSeconds(1f);

		  // Only a Stars-tagged target with a child plays its star particle here, and the target
		  // itself stays active in this branch.
		  if(toBeDisabled.transform.childCount > 0 && toBeDisabled.tag == "Stars")
		  {
			 toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			 toBeDisabled.transform.GetChild(0).transform.parent = this.transform.parent.parent;
          }
             // Restores the neutral face and clears count, which lets the water shower start its
             // finish effect again on the next dirt patch.
             faceChangeExit();
		     count = 0;
		}

		else
		{
            yield return new WaitForSeconds(2f);
         
		    // Targets with no children stay active after the wait.
		    if(toBeDisabled.transform.childCount > 0)
		    {
		   	 if(toBeDisabled.tag == "Stars")
		   	 {
			    toBeDisabled.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			    // Moving the star particle to the tool's grandparent before SetActive(false) keeps
			    // it visible; left as a child, it would be deactivated along with the target.
			    toBeDisabled.transform.GetChild(0).transform.parent = this.transform.parent.parent;
			    toBeDisabled.SetActive(false);
		   	 }

             else
             {
               toBeDisabled.SetActive(false);
             }
		    }
		    // Runs whether or not the target was deactivated above.
		    faceChangeExit();
		    count = 0;
        }

		// Undoes the hiding done at the start; re-enabling the collider re-arms the scissor,
		// band-aid and bone plate, which switch their BoxCollider off when they are used.
		if(this.GetComponent<Collider> ().name == "ScissorPartToBeUsed" || this.GetComponent<Collider> ().name == "BonePlatePartToBeUsed" || this.GetComponent<Collider> ().name == "BandAidPartToBeUsed")
		{
          this.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
          this.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
    }

	/// <summary>
	/// Runs every physics step while the tool overlaps a collider; the tool's collider name selects
	/// the branch and the other collider's name selects the target, so an object with any other
	/// name gets no treatment.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(this.GetComponent<Collider> ().name == "WaterShowerPartToBeUsed")
		{
		   if (other.GetComponent<Collider> ().name == "Dirt1" || other.GetComponent<Collider> ().name == "Dirt2" || other.GetComponent<Collider> ().name == "Dirt3" || other.GetComponent<Collider> ().name == "Dirt4")
		   {
                // Unlike the other tools, the shower runs faceChange, the spray spawn and the fade
                // restart on every stay frame, not only on the first.
                faceChange();

                countForSound++;

                // The sound can start only on the first overlapping frame after an exit, and only
                // if audioSource2 is idle: frames 1, 2 and 3 give countForSound 1, 2 and 3, so
                // frames 2 and 3 skip it.
                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.WaterShower();
                    }
                }

                // A fresh spray instance is spawned under the tool's parent on each stay frame, at
                // a fixed local offset and rotation.
                sprayParticlePositioning = Instantiate(sprayParticle);
			    sprayParticlePositioning.transform.parent = this.transform.parent;
			    sprayParticlePositioning.transform.localScale = new Vector3(1,1,1);
			    sprayParticlePositioning.transform.localPosition = new Vector3(0,9.5f,0);
			    sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 1.5f , 90f);

				// Restarting the tween from the current alpha each frame keeps the fade
				// continuous: at alpha 0.7 the tween runs from 0.7 to 0 instead of jumping back to
				// full.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0.0f;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();
				problemToBeSolvedByRemovingAlpha = other.gameObject;

				// Once the dirt has faded to 0.2 or below, count goes from 0 to 1, so the finish
				// effect and the coroutine start once; later frames below 0.2 do nothing until the
				// coroutine resets count after 2 seconds.
				if(other.GetComponent<Collider>().GetComponent<SpriteRenderer>().color.a <= 0.2f)
				{
					if(count == 0)
					{
						count = count + 1;
						particleSystemPositioningGameobject = Instantiate(particleEffectOnTeeth);
						particleSystemPositioningGameobject.transform.parent = other.transform;
						particleSystemPositioningGameobject.transform.localPosition = new Vector3(0,0,0);
						StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
					}
				}
		   }
		}

		else if(this.GetComponent<Collider> ().name == "ScissorPartToBeUsed")
		{
			if(other.GetComponent<Collider> ().name == "Hair1" || other.GetComponent<Collider> ().name == "Hair2")
			{
                countForSound++;

                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.ScissorCut();
                    }

			             // Hair1 and Hair2 differ only in the goo's local position; both let the
			             // hair fall by enabling gravity on its attached Rigidbody, hide its
			             // sprite and switch off the tool's BoxCollider until the coroutine turns
			             // it back on a second later.
			             if(other.GetComponent<Collider> ().name == "Hair1")
			             {
                            faceChange();

				            brushFogParticlePositioning = Instantiate(whitegoo);
				            brushFogParticlePositioning.transform.parent = other.transform.parent;
				            brushFogParticlePositioning.transform.localScale = new Vector3(120,90,1);
				            brushFogParticlePositioning.transform.localPosition = new Vector3(-156,12.3f,0);
				            brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
				            other.attachedRigidbody.useGravity = true;

				            // The goo lasts one second, the same as the scissor's wait in the
				            // coroutine.
				            Destroy(brushFogParticlePositioning , 1f);
				            StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));

				            other.GetComponent<SpriteRenderer>().enabled = false;
                            this.gameObject.GetComponent<BoxCollider>().enabled = false;
			              }

			             else if(other.GetComponent<Collider> ().name == "Hair2")
			             {
                            faceChange();

				            brushFogParticlePositioning = Instantiate(whitegoo);
				            brushFogParticlePositioning.transform.parent = other.transform.parent;
				            brushFogParticlePositioning.transform.localScale = new Vector3(120,90,1);
				            brushFogParticlePositioning.transform.localPosition = new Vector3(-112.3f,35,0);
				            brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
				            other.attachedRigidbody.useGravity = true;

				            Destroy(brushFogParticlePositioning , 1f);
				            StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));

				            other.GetComponent<SpriteRenderer>().enabled = false;
				            this.gameObject.GetComponent<BoxCollider>().enabled = false;
			             } 
                }
			}
		}

		else if(this.GetComponent<Collider> ().name == "OintmentPartToBeUsed")
		{
			if(other.GetComponent<Collider> ().name == "Wound1" || other.GetComponent<Collider> ().name == "Wound2" || other.GetComponent<Collider> ().name == "Wound3")
			{
                countForSound++;

                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();
                    }

			       // The three wounds differ only in the goo's offset; the goo is parented to the
			       // wound's parent, so it is not hidden when the coroutine deactivates the wound.
			       if(other.GetComponent<Collider> ().name == "Wound1")
			       {
                        faceChange();

				        brushFogParticlePositioning = Instantiate(whitegoo);
				        brushFogParticlePositioning.transform.parent = other.transform.parent;
				        brushFogParticlePositioning.transform.localScale = new Vector3(40,40,1);
				        brushFogParticlePositioning.transform.localPosition = new Vector3(-60,-9f,0);
				        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
			   	   }

			      else if(other.GetComponent<Collider> ().name == "Wound2")
			      {
                        faceChange();

				       brushFogParticlePositioning = Instantiate(whitegoo);
				       brushFogParticlePositioning.transform.parent = other.transform.parent;
				       brushFogParticlePositioning.transform.localScale = new Vector3(40,40,1);
				       brushFogParticlePositioning.transform.localPosition = new Vector3(-126,-36,0);
				       brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
			      } 

			      else if(other.GetComponent<Collider> ().name == "Wound3")
			      {
                        faceChange();

				        brushFogParticlePositioning = Instantiate(whitegoo);
				       brushFogParticlePositioning.transform.parent = other.transform.parent;
				       brushFogParticlePositioning.transform.localScale = new Vector3(40,40,1);
				       brushFogParticlePositioning.transform.localPosition = new Vector3(-78,-186,0);
				       brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
			      } 
                    // Starts the 2-second finish for whichever wound matched; the ointment leaves
                    // its own collider enabled.
                    StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
                }
			}
	    }

		else if(this.GetComponent<Collider> ().name == "BandAidPartToBeUsed")
		{
			if(other.GetComponent<Collider> ().name == "Cut1" || other.GetComponent<Collider> ().name == "Cut2" || other.GetComponent<Collider> ().name == "Cut3")
			{
                countForSound++;

                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();
                    }

			       // Each cut gets a 50 by 50 patch with its own offset and tilt, and the tool's
			       // BoxCollider is switched off, so no further contact registers until the
			       // coroutine turns it back on after 2 seconds.
			       if(other.GetComponent<Collider> ().name == "Cut1")
			       {
                        faceChange();

				        brushFogParticlePositioning = Instantiate(whitegoo);
				        brushFogParticlePositioning.transform.parent = other.transform.parent;
				        brushFogParticlePositioning.transform.localScale = new Vector3(50,50,1);
				        brushFogParticlePositioning.transform.localPosition = new Vector3(-123,17,0);
				        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 50f);
                        this.gameObject.GetComponent<BoxCollider>().enabled = false;
                      }

                     else if(other.GetComponent<Collider> ().name == "Cut2")
                     {
                        faceChange();

				         brushFogParticlePositioning = Instantiate(whitegoo);
				         brushFogParticlePositioning.transform.parent = other.transform.parent;
				         brushFogParticlePositioning.transform.localScale = new Vector3(50,50,1);
				         brushFogParticlePositioning.transform.localPosition = new Vector3(-48,-65,0);
				         brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , -10f); 
                         this.gameObject.GetComponent<BoxCollider>().enabled = false;
                    }

                    else if(other.GetComponent<Collider> ().name == "Cut3")
			        {
                        faceChange();

				        brushFogParticlePositioning = Instantiate(whitegoo);
				        brushFogParticlePositioning.transform.parent = other.transform.parent;
				        brushFogParticlePositioning.transform.localScale = new Vector3(50,50,1);
				        brushFogParticlePositioning.transform.localPosition = new Vector3(-119,-96,0);
				        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 40f);
				        this.gameObject.GetComponent<BoxCollider>().enabled = false;
			        }
                    StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
                }
			}
		}

		else if(this.GetComponent<Collider> ().name == "BandageRollPartToBeUsed")
		{
			if(other.GetComponent<Collider> ().name == "Bandage")
		    {
                faceChange();

                countForSound++;

            if (countForSound == 1)
            {
                if (!SoundManager.instance.audioSource2.isPlaying)
                {
                    SoundManager.instance.Apply();
                }

                // The bandage sprite appears on first contact and the bandage stays active; its
                // coroutine waits 1 second, plays any star particle and reverts the face.
                other.GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
            }
               
		    }
		}

		else if(this.GetComponent<Collider> ().name == "BoneOintmentPartToBeUsed")
		{
			if (other.GetComponent<Collider> ().name == "MiddleBoneRed" || other.GetComponent<Collider> ().name == "RightBoneRed" || other.GetComponent<Collider> ().name == "LeftBoneRed") 
			{
                countForSound++;

                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();
                    }

                    // Hides the blue X-ray overlay by its full scene path, so that hierarchy,
                    // including the (Clone) panel name, has to exist and be active when the
                    // ointment first touches a red bone.
                    GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/character/Problems/BlueXray").GetComponent<SpriteRenderer>().enabled = false;

			       // Only the goo offset differs per bone; this tool does not call faceChange.
			       if(other.GetComponent<Collider> ().name == "MiddleBoneRed")
			       {
				        brushFogParticlePositioning = Instantiate(whitegoo);
				        brushFogParticlePositioning.transform.parent = other.transform.parent;
				        brushFogParticlePositioning.transform.localScale = new Vector3(50,50,1);
				        brushFogParticlePositioning.transform.localPosition = new Vector3(-17,-15,0);
				        brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
			   	   }

			      else if(other.GetComponent<Collider> ().name == "RightBoneRed")
			      {
				       brushFogParticlePositioning = Instantiate(whitegoo);
				       brushFogParticlePositioning.transform.parent = other.transform.parent;
				       brushFogParticlePositioning.transform.localScale = new Vector3(50,50,1);
				       brushFogParticlePositioning.transform.localPosition = new Vector3(9,113,0);
				       brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
			      } 

			      else if(other.GetComponent<Collider> ().name == "LeftBoneRed")
			      {
				     brushFogParticlePositioning = Instantiate(whitegoo);
				     brushFogParticlePositioning.transform.parent = other.transform.parent;
				     brushFogParticlePositioning.transform.localScale = new Vector3(50,50,1);
				     brushFogParticlePositioning.transform.localPosition = new Vector3(-113,122,0);
				     brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
			      }
                    StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
                }
			}
		}

		else if(this.GetComponent<Collider> ().name == "BonePlatePartToBeUsed")
		{
			if (other.GetComponent<Collider> ().name == "MiddleBone" || other.GetComponent<Collider> ().name == "LeftBone" || other.GetComponent<Collider> ().name == "RightBone") 
			{
                countForSound++;

                if (countForSound == 1)
                {
                    if (!SoundManager.instance.audioSource2.isPlaying)
                    {
                        SoundManager.instance.Apply();
                    }

			     // Placing the plate shows the matching MiddleBone1, LeftBone1 or RightBone1
			     // sprite found by its path, disables the tool's collider and starts the
			     // coroutine, which hides the tool's parent sprite and restores both after 2
			     // seconds.
			     if(other.GetComponent<Collider> ().name == "MiddleBone")
			     {
				    brushFogParticlePositioning = Instantiate(whitegoo);
				    brushFogParticlePositioning.transform.parent = other.transform.parent;
				    brushFogParticlePositioning.transform.localScale = new Vector3(60,50,1);
				    brushFogParticlePositioning.transform.localPosition = new Vector3(-11.6f,-34.8f,0);
				    brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 0.0f);
				
				    GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Problems/MiddleBone1").GetComponent<SpriteRenderer>().enabled = true;
				
				    this.gameObject.GetComponent<BoxCollider>().enabled = false;
				    StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
			   	 }

			   else if(other.GetComponent<Collider> ().name == "LeftBone")
			   {
				   brushFogParticlePositioning = Instantiate(whitegoo);
				   brushFogParticlePositioning.transform.parent = other.transform.parent;
				   brushFogParticlePositioning.transform.localScale = new Vector3(60,50,1);
				   brushFogParticlePositioning.transform.localPosition = new Vector3(-105,105,0);
				   brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , 10f);
				
				   GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Problems/LeftBone1").GetComponent<SpriteRenderer>().enabled = true;
				
				   this.gameObject.GetComponent<BoxCollider>().enabled = false;
				   StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
			   }

			  else if(other.GetComponent<Collider> ().name == "RightBone")
			  {
				brushFogParticlePositioning = Instantiate(whitegoo);
				brushFogParticlePositioning.transform.parent = other.transform.parent;
				brushFogParticlePositioning.transform.localScale = new Vector3(60,50,1);
				brushFogParticlePositioning.transform.localPosition = new Vector3(12f,93f,0);
				brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0.0f, 0.0f , -10f);
				
				GameObject.Find("MainGamePlayPanelForCharacter2(Clone)/forCharacterTwoOne/BrokenBonesSceneFirst/Problems/RightBone1").GetComponent<SpriteRenderer>().enabled = true;
				
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
			    } 
                }
			}
		}
	}

    /// <summary>
    /// Shows the face object for the character chosen by SelectedCharacterIndex; only the values 1
    /// to 4 are handled, and a missing key reads as 0, so nothing changes.
    /// </summary>
    private void faceChange()
    {
        if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 1)
        {
           GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter21f").SetActive(true);
        }

        else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 2)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter22f").SetActive(true);
        }

        else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 3)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter23f").SetActive(true);
        }

        else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 4)
        {
            GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter2(Clone)/MainCharacter24f").SetActive(true);
        }
    }

        /// <summary>
        /// Mirror of faceChange that deactivates the same object; for example, index 2 turns
        /// MainCharacter22f off.
        /// </summary>
        private void faceChangeExit()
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

}
