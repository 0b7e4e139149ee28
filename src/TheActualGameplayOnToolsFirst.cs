/*
 * Behaviour is picked by the name of this object's own collider, which marks which tool it is.
 * OnTriggerStay applies that tool to target colliders it recognises by name. Fading targets have
 * their TweenAlpha aimed at zero; once alpha reaches 0.2 or less, a particle is spawned and
 * HideGameobjectAfterItsDone starts. Other targets get a prefab placed at a fixed local pose, and
 * the coroutine starts at once. The shared count field lets one treatment run at a time until the
 * coroutine sets it back to 0, and countForSound limits each contact to one sound until
 * OnTriggerExit clears it.
 */
using UnityEngine;
using System.Collections;

public class TheActualGameplayOnToolsFirst : MonoBehaviour {

	/// <summary>
	/// Overwritten with the current target on every stay frame in the ice pack and foot roller
	/// branches.
	/// </summary>
	public GameObject problemToBeSolvedByRemovingAlpha;
	/// <summary>
	/// Prefabs copied with Instantiate in OnTriggerStay; each copy is parented under the touched
	/// target or the target's parent.
	/// </summary>
	public GameObject particleEffectOnTeeth,injectionForFungus,needleForChocolateRemoving,sprayParticle,whitegoo; 

	private Vector3 initialPosOfPlucker,finalPosOfPlucker; 
	private GameObject particleSystemPositioningGameobject,injectionForFungusPositioning,needleForChocolateRemovingPositioning,sprayParticlePositioning;
	/// <summary>
	/// count works as a one-shot latch: a branch sets it to 1 when a treatment starts, and only the
	/// end of HideGameobjectAfterItsDone sets it back to 0. While a coroutine is pending, every
	/// count==0 check fails, so this tool ignores all other targets. countForSound goes up once per
	/// stay frame, and a sound can start only on the frame where it equals 1.
	/// </summary>
	private int count,countForSound;
	private GameObject needleWithChocolate;
	/// <summary>
	/// Cached in Start so the syringe branch can enable and play them without a lookup.
	/// </summary>
	Animator BoilAnim1,BoilAnim2,BoilAnim3;

	/// <summary>
	/// IceEffect is shown only while the ice pack stays on a clot, and is hidden in Start and on
	/// every exit.
	/// </summary>
	public GameObject Boil1,Boil2,Boil3,IceEffect;

	void Update () {
		


	}

	void Start()
	{
		// GetComponent returns null if Boil1, Boil2 or Boil3 has no Animator, and the syringe
		// branch would then fail when it sets enabled. transform.parent must exist here and in the
		// coroutine.
		IceEffect.SetActive (false);
		BoilAnim1 = Boil1.GetComponent<Animator> ();
		BoilAnim2 = Boil2.GetComponent<Animator> ();
		BoilAnim3 = Boil3.GetComponent<Animator> ();
		initialPosOfPlucker = transform.parent.localPosition;
	}
	void OnTriggerExit(Collider other)
	{
		IceEffect.SetActive (false);
		// Clearing this on exit lets the first stay frame of the next contact play the tool's
		// sound again.
		countForSound = 0;
		// The syringe leaves the loop flag of audioSource2 as it is; every other tool turns
		// looping off when it leaves a collider.
		if (this.GetComponent<Collider>().name == "SyringePartToBeUsed") {
			
		} else {
			SoundManager.instance.audioSource2.loop = false;
		}
		if(this.GetComponent<Collider>().name=="TweezerPartToBeUsed"){
			
			if (other.GetComponent<Collider> ().name == "Thron1") {
				
				
			} else if (other.GetComponent<Collider> ().name == "Thron2") {
				
			} else if (other.GetComponent<Collider> ().name == "Thron3") {
				
				
			}
		}
		else if(this.GetComponent<Collider> ().name == "FootRollerPartToBeUsed")
		{
			// Leaving a crack, or any other collider, restores the face and stops the massager
			// sound at once.
			faceChangeExit();
			SoundManager.instance.audioSource2.Stop ();
			if (other.GetComponent<Collider> ().name == "crack1" || other.GetComponent<Collider> ().name == "crack2") {

				// Setting both ends of the tween to the current alpha makes any running
				// interpolation hold steady. A half-faded crack stays half-faded, and the next
				// stay frame carries on fading from that value.
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;

			}
		}
		else if(this.GetComponent<Collider> ().name == "IcePackPartToBeUsed")
		{
			IceEffect.SetActive (false);
			faceChangeExit();
		
			// Same hold as for cracks: a clot keeps the alpha it had when the ice pack left.
			if (other.GetComponent<Collider> ().name == "Clot1" || other.GetComponent<Collider> ().name == "Clot2")
			{

				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;

			}

		}
		else if(this.GetComponent<Collider> ().name == "MedSprayPartToBeUsed")
		{
			// Rash tweens are held at their current alpha in the same way.
			if (other.GetComponent<Collider> ().name == "Rash1" || other.GetComponent<Collider> ().name == "Rash2" || other.GetComponent<Collider> ().name == "Rash3")
			{
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = other.GetComponent<SpriteRenderer> ().color.a;
			}

		}

	}
	/// <summary>
	/// Finishes one treatment after a delay. For the syringe, spray and tweezer, the tool sprite on
	/// the parent is hidden during the wait and shown again at the end. The ice pack waits 3 s and
	/// always deactivates the target. The other tools wait 2 s and deactivate the target only if it
	/// has children. Every path ends by restoring the face and setting count to 0, which re-arms
	/// the tool.
	/// </summary>
	IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled)
	{
		if(this.GetComponent<Collider>().name=="SyringePartToBeUsed" ||this.GetComponent<Collider>().name=="MedSprayPartToBeUsed"||this.GetComponent<Collider>().name=="TweezerPartToBeUsed")
		{
			transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
		}
		if(this.GetComponent<Collider> ().name == "IcePackPartToBeUsed")
		{
			// The 3 s wait gives the TweenAlpha time to finish fading the clot before it is
			// switched off.
			yield return new WaitForSeconds (3f);
			
			toBeDisabled.SetActive (false);
			faceChangeExit();
			count = 0;
			
		}
		else
		{
			yield return new WaitForSeconds (2f);
			// A target without children stays active; only the face and count are reset. Tweezer
			// thorns, rashes and cracks always pass, because OnTriggerStay has just parented a
			// spawned object under them. A boil passes only if it has children of its own, since
			// the syringe's injection is parented to the boil's parent.
			if (toBeDisabled.transform.childCount>0)
			{
				if (toBeDisabled.tag == "Stars")
				{
					toBeDisabled.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
					// The first child is moved up to the tool's grandparent before the target is
					// deactivated, so its particle keeps playing instead of being switched off
					// with the target.
					toBeDisabled.transform.GetChild (0).transform.parent=transform.parent.parent;
					toBeDisabled.SetActive (false);
				} else
				{
					toBeDisabled.SetActive(false);
				}

			}
			faceChangeExit();
			count = 0;
		}
		if(this.GetComponent<Collider>().name=="SyringePartToBeUsed" ||this.GetComponent<Collider>().name=="MedSprayPartToBeUsed"||this.GetComponent<Collider>().name=="TweezerPartToBeUsed")
		{
			transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
		}
	}
	void OnTriggerStay(Collider other)
	{
		// Runs on every physics step while the colliders overlap, so every step below repeats each
		// frame.
		if(this.GetComponent<Collider> ().name == "IcePackPartToBeUsed")
		{
			if (other.GetComponent<Collider> ().name == "Clot1"||other.GetComponent<Collider> ().name == "Clot2") {
				faceChange();
				countForSound++;
				if(countForSound == 1 && SoundManager.instance.audioSource2.isPlaying == false)
				{
					SoundManager.instance.IcePack();
				}
				IceEffect.SetActive (true);
				// Each frame the tween is restarted from the current alpha down to 0, so fading
				// carries on from wherever it stands. For example, alpha 0.5 gives a tween from
				// 0.5 to 0, and it restarts from the lower value on the next frame.
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = 0f;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().ResetToBeginning ();
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().Play ();
				problemToBeSolvedByRemovingAlpha = other.gameObject;
				// The first frame at or below 0.2 spawns one particle. count becomes 1, so later
				// frames under the threshold spawn nothing until the coroutine resets count after
				// 3 s.
				if (other.GetComponent<Collider> ().GetComponent<SpriteRenderer> ().color.a <= 0.2f && count == 0) {
					count++;
					particleSystemPositioningGameobject = Instantiate (particleEffectOnTeeth);
					particleSystemPositioningGameobject.transform.parent = other.transform;
					if(other.GetComponent<Collider>().name=="Clot1")
					{
						// Each clot gets its own local offset for the particle.
						particleSystemPositioningGameobject.transform.localPosition = new Vector3 (-0.07f,0.06f,8.817115e-06f);
					}
					if(other.GetComponent<Collider>().name=="Clot2")
					{
						particleSystemPositioningGameobject.transform.localPosition = new Vector3 (0f,0f,8.817115e-06f);
					}
					StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
				}


			}
					
		
		}
		else if(this.GetComponent<Collider> ().name== "SyringePartToBeUsed"){

			// Because count==0 is part of each condition, only the first boil touched starts a
			// treatment. The injection copy is parented to the boil's parent at a fixed scale and
			// pose, and is destroyed after 2 s, matching the coroutine's wait.
			if(other.GetComponent<Collider>().name== "Boil1" && count==0 )
			{
				faceChange();
				countForSound++;
				if(countForSound==1)
				{
					SoundManager.instance.Apply();
				}
				count++;
				injectionForFungusPositioning = Instantiate(injectionForFungus);
				injectionForFungusPositioning.transform.parent = other.transform.parent;
				injectionForFungusPositioning.transform.localScale = new Vector3(50,50,50);
				injectionForFungusPositioning.transform.localPosition = new Vector3(-123.2f, -99.7f,1f);
				injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f,0f,-20f);
				// The Animator is enabled before Play so the requested state can run.
				BoilAnim1.enabled = true;
				BoilAnim1.Play("Boil1");
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				Destroy (injectionForFungusPositioning,2f);
			}
			else if(other.GetComponent<Collider>().name=="Boil2" && count==0)
			{
				faceChange();
				countForSound++;
				if(countForSound==1)
				{
					SoundManager.instance.Apply();
				}
				count++;
				injectionForFungusPositioning = Instantiate(injectionForFungus);
				injectionForFungusPositioning.transform.parent = other.transform.parent;
				injectionForFungusPositioning.transform.localScale = new Vector3(50,50,50);
				injectionForFungusPositioning.transform.localPosition = new Vector3(-53.5f, -191.1f,1f);
				injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f,0f,10.58f);
				BoilAnim2.enabled = true;
				BoilAnim2.Play("Boil2");
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				Destroy (injectionForFungusPositioning,2f);
			}
			else if(other.GetComponent<Collider>().name=="Boil3" && count==0)
			{
				faceChange();
				countForSound++;
				if(countForSound==1)
				{
					SoundManager.instance.Apply();
				}
				count++;
				injectionForFungusPositioning = Instantiate(injectionForFungus);
				injectionForFungusPositioning.transform.parent = other.transform.parent;
				injectionForFungusPositioning.transform.localScale = new Vector3(50,50,50);
				injectionForFungusPositioning.transform.localPosition = new Vector3(-161f, -220.4f,1f);
				injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f,0f,-30f);
				BoilAnim3.enabled = true;
				BoilAnim3.Play("Boil1");
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				Destroy (injectionForFungusPositioning,2f);
			}

		}
		else if(this.GetComponent<Collider> ().name=="TweezerPartToBeUsed")
		{
			
			// The needle copy becomes a child of the thorn, so the coroutine's childCount check
			// passes and the needle disappears along with the thorn. It has no timed Destroy.
			// Sorting order 8 sets where it draws among the sprites.
			if(other.GetComponent<Collider>().name== "Thron1" && count==0 )
			{
				faceChange();
				countForSound++;
				// The sound only starts if audioSource2 is not already playing, so an ongoing clip
				// is not interrupted.
				if(countForSound==1 && SoundManager.instance.audioSource2.isPlaying == false)
				{
					SoundManager.instance.Apply();
				}
				count++;
				needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
				needleForChocolateRemovingPositioning.transform.parent = other.transform;
				needleForChocolateRemovingPositioning.transform.localScale = new Vector3(0.8f,1f,1f);
				needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(0.92f, 0.89f,1f);
				needleForChocolateRemovingPositioning.transform.localRotation = Quaternion.Euler(0f,0f,135f);
				needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
			}
			else if(other.GetComponent<Collider>().name=="Thron2" && count==0)
			{
				faceChange();
				countForSound++;
				if(countForSound==1 && SoundManager.instance.audioSource2.isPlaying == false)
				{
					SoundManager.instance.Apply();
				}
				count++;
				needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
				needleForChocolateRemovingPositioning.transform.parent = other.transform;
				needleForChocolateRemovingPositioning.transform.localScale = new Vector3(0.8f,1f,1f);
				needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(0.9f, 0.86f,-7.6f);
				needleForChocolateRemovingPositioning.transform.localRotation = Quaternion.Euler(0f,-175f,-132f);
				needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
			}
			else if(other.GetComponent<Collider>().name=="Thron3" && count==0)
			{
				faceChange();
				countForSound++;
				if(countForSound==1 && SoundManager.instance.audioSource2.isPlaying == false)
				{
					SoundManager.instance.Apply();
				}
				count++;
				needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
				needleForChocolateRemovingPositioning.transform.parent = other.transform;
				needleForChocolateRemovingPositioning.transform.localScale = new Vector3(0.8f,1f,1f);
				needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(0.884f, 0.92f,1f);
				needleForChocolateRemovingPositioning.transform.localRotation = Quaternion.Euler(0f,0f,138f);
				needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
			}
		}
		else if(this.GetComponent<Collider> ().name == "FootRollerPartToBeUsed")
		{
			// Same fading flow as the ice pack, but with no ice effect and the particle placed at
			// the crack's origin. The coroutine then waits 2 s, and the new particle child makes
			// the crack pass the childCount check.
			if (other.GetComponent<Collider> ().name == "crack1" || other.GetComponent<Collider> ().name == "crack2")
			{
				faceChange();
				countForSound++;
				if(countForSound == 1 && SoundManager.instance.audioSource2.isPlaying == false)
				{
					SoundManager.instance.Massager();

				}
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().from = other.GetComponent<SpriteRenderer> ().color.a;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().to = 0f;
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().ResetToBeginning ();
				other.GetComponent<Collider> ().GetComponent<TweenAlpha> ().Play ();
				problemToBeSolvedByRemovingAlpha = other.gameObject;
				// Example: once the crack's alpha falls to 0.2, the particle spawns once, and
				// count blocks further spawns until the coroutine finishes.
				if (other.GetComponent<Collider> ().GetComponent<SpriteRenderer> ().color.a <= 0.2f && count == 0) {
					count++;
					particleSystemPositioningGameobject = Instantiate (particleEffectOnTeeth);
					particleSystemPositioningGameobject.transform.parent = other.transform;
					particleSystemPositioningGameobject.transform.localPosition = new Vector3 (0f,0f,0f);
					StartCoroutine (HideGameobjectAfterItsDone (other.gameObject));
				}
			}
		}
		else if(this.GetComponent<Collider>().name== "MedSprayPartToBeUsed"){
			// No rash branch calls a sound, and the Rash1 branch does not change countForSound.
			if(other.GetComponent<Collider>().name== "Rash1" || other.GetComponent<Collider>().name== "Rash2" || other.GetComponent<Collider>().name== "Rash3"){
				if(other.GetComponent<Collider>().name== "Rash1" && count==0)
				{
					faceChange();
					count++;
					injectionForFungusPositioning = Instantiate(injectionForFungus);
					injectionForFungusPositioning.transform.parent = other.transform;
					injectionForFungusPositioning.transform.localScale = new Vector3(1,1,1);
					injectionForFungusPositioning.transform.localPosition = new Vector3(1.05f, -0.68f,1f);
					injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f,-180f,0f);

					// The spray particle is parented to the rash without a timed Destroy, so it is
					// hidden when the coroutine deactivates the rash. The injection copy is
					// destroyed after 2 s.
					sprayParticlePositioning = Instantiate(sprayParticle);
					sprayParticlePositioning.transform.parent = other.transform;
					sprayParticlePositioning.transform.localScale = new Vector3(1,1,1);
					sprayParticlePositioning.transform.localPosition =  new Vector3( 0.37f, 0.11f,0f);
					sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f,0f,-90f);
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
					Destroy (injectionForFungusPositioning,2f);

				}
				else if(other.GetComponent<Collider>().name=="Rash2" && count==0)
				{
					faceChange();
					countForSound++;
					count++;
					injectionForFungusPositioning = Instantiate(injectionForFungus);
					injectionForFungusPositioning.transform.parent = other.transform;
					injectionForFungusPositioning.transform.localScale = new Vector3(1,1,1);
					injectionForFungusPositioning.transform.localPosition = new Vector3(-1.04f, -0.73f,1f);
					injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f,0f,0f);

					sprayParticlePositioning = Instantiate(sprayParticle);
					sprayParticlePositioning.transform.parent = other.transform;
					sprayParticlePositioning.transform.localScale = new Vector3(1,1,1);
					sprayParticlePositioning.transform.localPosition =  new Vector3(-0.34f,-0.03f,0f);
					sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f,1.5f,90f);
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
					Destroy (injectionForFungusPositioning,2f);

				}
				else if(other.GetComponent<Collider>().name=="Rash3" && count==0)
				{
					faceChange();
					countForSound++;
					count++;
					injectionForFungusPositioning = Instantiate(injectionForFungus);
					injectionForFungusPositioning.transform.parent = other.transform;
					injectionForFungusPositioning.transform.localScale = new Vector3(1,1,1);
					injectionForFungusPositioning.transform.localPosition = new Vector3(-0.98f, -0.78f,1f);
					injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f,0f,0f);

					sprayParticlePositioning = Instantiate(sprayParticle);
					sprayParticlePositioning.transform.parent = other.transform;
					sprayParticlePositioning.transform.localScale = new Vector3(1,1,1);
					sprayParticlePositioning.transform.localPosition = new Vector3(-0.32f, -0.1f,0f);
					sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f,1.5f,90f);
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
					Destroy (injectionForFungusPositioning,2f);

				}

			}

		}
	

	}

	/// <summary>
	/// Reads the selected character index from PlayerPrefs on every call and finds that character's
	/// face object by its full hierarchy path. Indexes 1 to 4 switch it on; any other value,
	/// including the default 0 when the key is missing, does nothing.
	/// </summary>
	void faceChange()
	{
		if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 1) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter1f").SetActive (true);
		} else if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 2) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter2f").SetActive (true);
		} else if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 3) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter3f").SetActive (true);
		} else if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 4) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter4f").SetActive (true);
		}
	}

	/// <summary>
	/// Mirror of faceChange that switches the same face object off; it is called on exit and when a
	/// treatment ends.
	/// </summary>
	void faceChangeExit()
	{
		if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 1) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter1f").SetActive (false);
		} else if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 2) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter2f").SetActive (false);
		} else if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 3) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter3f").SetActive (false);
		} else if (PlayerPrefs.GetInt ("SelectedCharacterIndex") == 4) {
			GameObject.Find ("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter4f").SetActive (false);
		}
	}
}
