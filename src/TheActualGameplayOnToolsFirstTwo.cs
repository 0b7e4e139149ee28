using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/*
File : TheActualGameplayOnToolsFirstTwo.cs 
Description: Contains the functions used to make the tools that do the treatment.
*/
public class TheActualGameplayOnToolsFirstTwo : MonoBehaviour
{
	//The problem to be solved through removing the sprite renderer alpha.
	public GameObject problemToBeSolvedByRemovingAlpha;
	//Particle Effect to be used when a part of the teeth is cleaned.
	public GameObject particleEffectOnTeeth;
	//Injection used for fungus.
	public GameObject injectionForFungus;
	//Needle used for the chocolate removing patient.
	public GameObject needleForChocolateRemoving;
	//Particle used for the spray bottle.
	public GameObject sprayParticle;
	//Brush particle used
	public GameObject brushFogParticle;
	//The white goo for bandage.
	public GameObject whitegoo;

	//This is the particle system gameobject that goes to the transform of the teeth, used to show the particle system from the top position of the childs transform.
	private GameObject particleSystemPositioningGameobject;
	//Used for the braces positioning.
	private GameObject topBracesPositioning;
	//Used for the braces positioning.
	private GameObject bottomBracesPositioning;
	//Used for the injection positioning.
	private GameObject injectionForFungusPositioning;
	//Plucker for black teeth.
	private GameObject pluckerForBlackTeethPositioning;
	//Needle used for removing chocolate.
	private GameObject needleForChocolateRemovingPositioning;
	//Spray bottle particle positioning gameobject.
	private GameObject sprayParticlePositioning;
	//Brush being used to clean fungus.
	private GameObject brushFogParticlePositioning;

	//Used for making sure the code doesn't apply every single frame.
	private int count;

	//Count for sound.
	private int countForSound;

	//Needle gameobject for hypodermic injector.
	private GameObject needleWithChocolate;

	//Tweezer cotton nail, separate object so that we can play animations on it.
	public GameObject TweezerCottonNail;
	//Animator of the TweezerCottonNail.
	private Animator TweezerCottonNailAnim;

	//Update function.
	private void Update()
	{


	}
		
	
	private void Start()
	{
		//Setting the animator component, predefined in Unity.
		TweezerCottonNailAnim = TweezerCottonNail.GetComponent<Animator>();
	}


	//Function that is called when the collider of the toll exits the triggerbox of the collider of the patient.
	private void OnTriggerExit(Collider other)
	{
		/*
		Stopping the sound by setting loop to false for sound 2 source, which is the outside sound effect based on the instrument and what is being cleaned.
		*/

		countForSound = 0;

		//We are not stopping the sound for the tweezer because we need it at the end.
		if (GetComponent<Collider>().name == "TweezerNailPartToBeUsed")
		{

		}
		else
		{
			SoundManager.instance.audioSource2.loop = false;
		}
		//For fungus.
		if (GetComponent<Collider>().name == "TweezerCottonNailPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "Ulcer")
			{
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other
					.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other
					.GetComponent<SpriteRenderer>().color.a;
			}
		}
		//For foot roller green part.
		else if (GetComponent<Collider>().name == "FootRollerNailPartToBeUsed")
		{

			faceChangeExit();

			if (other.GetComponent<Collider>().name == "GreenCrack1" ||
			    other.GetComponent<Collider>().name == "GreenCrack2" ||
			    other.GetComponent<Collider>().name == "GreenCrack3")
			{

				//Setting the alpha value on exit so that if we have stops in between, the tweenalpha doesn't go below 0.2 (maintains current alpha temporarily), but then stops.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other
					.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other
					.GetComponent<SpriteRenderer>().color.a;
			}
		}
		//For nail bacteria.
		else if (GetComponent<Collider>().name == "MedSprayNailPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "NailRedness1" ||
			    other.GetComponent<Collider>().name == "NailRedness2")
			{
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other
					.GetComponent<SpriteRenderer>().color.a;
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = other
					.GetComponent<SpriteRenderer>().color.a;
			}

		}
		//For ulcer.
		else if (GetComponent<Collider>().name == "BandAidNailPartToBeUsed")
		{
			
		}
		
	}

	//Function to handle hiding gameobject after whole gameobject is done removing it.
	IEnumerator HideGameobjectAfterItsDone(GameObject toBeDisabled)
	{
		/*
		 Disabling the tool before the disabling the effect so that the viewer can see how the particle removed the condition or how 
		 the tweening happened to remove the condition in case some particle effect is not available. 
		 For example, we don't have a spray particle effect, but we do have a tweening alpha being effect and we would like the viewer
		 to view how that happened without the sprite renderer of the tool and mouse getting in the way.
		 */

		//For fungus.
		if (GetComponent<Collider>().name == "MedSprayNailPartToBeUsed" ||
		    GetComponent<Collider>().name == "TweezerCottonNailPartToBeUsed" ||
		    GetComponent<Collider>().name == "TweezerNailPartToBeUsed" ||
		    GetComponent<Collider>().name == "BandAidNailPartToBeUsed")
			transform.parent.GetComponent<SpriteRenderer>().enabled = false;

		//For fungus.
		if (GetComponent<Collider>().name == "TweezerCottonNailPartToBeUsed")
		{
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
		//For every other problem.
		else
		{
			
			yield return new WaitForSeconds(2f);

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


		//Delaying the sprite renderer being set back to true so that the tools overall sprite is set to true after particlesystems are done removing, so the player can see how the teeth got clean instead of the sprite renderer (the sprite renderer which is a holder) of the tool will show.
		if (GetComponent<Collider>().name == "MedSprayNailPartToBeUsed" ||
		    GetComponent<Collider>().name == "TweezerNailPartToBeUsed")
			transform.parent.GetComponent<SpriteRenderer>().enabled = true;
		else if (GetComponent<Collider>().name == "TweezerCottonNailPartToBeUsed")
		{
			transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			TweezerCottonNail.SetActive(false);
		}
		else
			transform.parent.GetComponent<SpriteRenderer>().enabled = true;
	}

	//Function that is called when the collider of the tool triggers the collider of the patient.
	//The TriggerStay function is called once every physics update.
	private void OnTriggerStay(Collider other)
	{
		
		
		//For black part.
		if (GetComponent<Collider>().name == "TweezerNailPartToBeUsed")
		{

			//only applies the code inside, once regardless of across Update.
			if (other.GetComponent<Collider>().name == "Nail" && count == 0)
			{
				faceChange();

				countForSound++;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.Apply();
					}
				}


				count++;

				//Instantiating the plucker for black teeth particles.
				needleForChocolateRemovingPositioning = Instantiate(needleForChocolateRemoving);
				//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
				needleForChocolateRemovingPositioning.transform.parent = other.transform;
				//Setting localscale.
				needleForChocolateRemovingPositioning.transform.localScale = new Vector3(0.7f, 1f, 1f);
				//Position of the particle effect.
				needleForChocolateRemovingPositioning.transform.localPosition = new Vector3(0.686f, 0.883f, 1f);
				//Rotation of the particle effect.
				needleForChocolateRemovingPositioning.transform.localRotation =
					Quaternion.Euler(3f, 137f, -130f);
				needleForChocolateRemovingPositioning.GetComponent<SpriteRenderer>().sortingOrder = 8;


				//Start Coroutine To Disable Gameobject after its done using it - > This is because the particle effects continues even after the whole code for running the particle system at a position via code is called.

				//Turn off only after particle has occurred.
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));

				
			}
		}
		//Foot roller green part.
		else if (GetComponent<Collider>().name == "FootRollerNailPartToBeUsed")
		{

			if (other.GetComponent<Collider>().name == "GreenCrack1" ||
			    other.GetComponent<Collider>().name == "GreenCrack2" ||
			    other.GetComponent<Collider>().name == "GreenCrack3")
			{
				

				

				faceChange();

				countForSound++;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.Massager();
					}
				}

				//Instantiating the plucker for black teeth particles.
				sprayParticlePositioning = Instantiate(sprayParticle);
				//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
				sprayParticlePositioning.transform.parent = transform.parent;
				//Position of the particle effect.
				sprayParticlePositioning.transform.localPosition = new Vector3(0f, 0f, 0f);

				//Setting the tweenfrom the current alpha of the patient so that when they reload, they reload at the color they are at if the game is reloaded or if they ever need the healing needed for that.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>()
					.color.a;
				//Setting to set for various problems.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0;
				//Reset.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
				//Play the tween.
				other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();

				problemToBeSolvedByRemovingAlpha = other.gameObject;



				if (other.GetComponent<Collider>().GetComponent<SpriteRenderer>().color.a <= 0.2f && count == 0)
				{
					count++;
					
						particleSystemPositioningGameobject = Instantiate(particleEffectOnTeeth);
						particleSystemPositioningGameobject.transform.parent = other.transform;
						if (other.GetComponent<Collider>().name == "GreenCrack1")
						{
							particleSystemPositioningGameobject.transform.localPosition =
								new Vector3(-0.07f, 0.06f, 0.00000881711521f);
						}
						else if (other.GetComponent<Collider>().name == "GreenCrack2")
						{
							particleSystemPositioningGameobject.transform.localPosition =
								new Vector3(0f, 0f, 0.00000881711521f);
						}
						else if (other.GetComponent<Collider>().name == "GreenCrack3")
						{
							particleSystemPositioningGameobject.transform.localPosition =
								new Vector3(0f, 0f, 0.00000881711521f);
						}

						//Start Coroutine To Disable Gameobject after its done using it - > This is because the particle effects continues even after the whole code for running the particle system at a position via code is called.
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				}

				

			}
		}
		//For TweezerCottonNail.
		else if (GetComponent<Collider>().name == "TweezerCottonNailPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "Ulcer" && count == 0)
			{
				

				

				faceChange();

				countForSound++;

				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.TweezerCotton();
					}

					TweezerCottonNailAnim.enabled = true;
					TweezerCottonNailAnim.Play("TweezerCottonNail");

				}
				
				count++;

				//Start Coroutine To Disable Gameobject after its done using it - > This is because the particle effects continues even after the whole code for running the particle system at a position via code is called.
				StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
			}
		}
		//For nail part of MedSprayNailPartToBeUsed
		else if (GetComponent<Collider>().name == "MedSprayNailPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "NailRedness1" ||
			    other.GetComponent<Collider>().name == "NailRedness2")
			{
				countForSound++;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.SprayingOnProblems();
					}
				}

				/*
				The nail redness requires us to make one instance of the goo glob, so we check for the name being the name of the target gameobject we want to fix, as it has no other function than that.
				*/

				//Taken as else-if so that the other if-else condition doesn't trigger.
				if (other.GetComponent<Collider>().name == "NailRedness1" && count == 0)
				{
					


					

					faceChange();


					countForSound++;
					if (countForSound == 1)
					{
						SoundManager.instance.SprayingOnProblems();
					}

					count++;

					injectionForFungusPositioning = Instantiate(injectionForFungus);
					//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
					injectionForFungusPositioning.transform.parent = other.transform;
					//Setting localscale to 1f, for x and y axis.
					injectionForFungusPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
					//Position of the particle effect.
					injectionForFungusPositioning.transform.localPosition = new Vector3(0.95f, -0.753f, 1f);
					//Rotation of the particle effect.
					injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);

					sprayParticlePositioning = Instantiate(sprayParticle);
					//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
					sprayParticlePositioning.transform.parent = other.transform;
					//Setting localscale to 1f, for x and y axis.
					sprayParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
					//Position of the particle effect.
					sprayParticlePositioning.transform.localPosition = new Vector3(0.57f, 0.04f, 0f);
					//Rotation of the particle effect.
					sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -90f);

					//Start Coroutine To Disable Gameobject after its done using it - > This is because the particle effects continues even after the whole code for running the particle system at a position via code is called.
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));



					//Setting the tweenfrom the current alpha of the patient so that when they reload, they reload at the color they are at if the game is reloaded or if they ever need the healing needed for that.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>()
						.color.a;
					//Setting to set for various problems.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0;
					//Reset.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
					//Play the tween.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();

					problemToBeSolvedByRemovingAlpha = other.gameObject;


				}
				else if (other.GetComponent<Collider>().name == "NailRedness2" && count == 0)
				{

					

					faceChange();


					countForSound++;
					if (countForSound == 1)
					{
						SoundManager.instance.SprayingOnProblems();
					}

					count++;

					injectionForFungusPositioning = Instantiate(injectionForFungus);
					//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
					injectionForFungusPositioning.transform.parent = other.transform;
					//Setting localscale to 1f, for x and y axis.
					injectionForFungusPositioning.transform.localScale = new Vector3(1f, 1f, 1f);
					//Position of the particle effect.
					injectionForFungusPositioning.transform.localPosition =
						new Vector3(1.19f, -0.59f, 1f);
					//Rotation of the particle effect.
					injectionForFungusPositioning.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);

					sprayParticlePositioning = Instantiate(sprayParticle);
					//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
					sprayParticlePositioning.transform.parent = other.transform;
					//Setting localscale to 1f, for x and y axis.
					sprayParticlePositioning.transform.localScale = new Vector3(1f, 1f, 1f);
					//Position of the particle effect.
					sprayParticlePositioning.transform.localPosition =
						new Vector3(0.64f, 0.24f, 0f);
					//Rotation of the particle effect.
					sprayParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 1.5f, -90f);

					//Start Coroutine To Disable Gameobject after its done using it - > This is because the particle effects continues even after the whole code for running the particle system at a position via code is called.
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));


					//Setting the tweenfrom the current alpha of the patient so that when they reload, they reload at the color they are at if the game is reloaded or if they ever need the healing needed for that.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().from = other.GetComponent<SpriteRenderer>()
						.color.a;
					//Setting to set for various problems.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().to = 0;
					//Reset.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().ResetToBeginning();
					//Play the tween.
					other.GetComponent<Collider>().GetComponent<TweenAlpha>().Play();

					problemToBeSolvedByRemovingAlpha = other.gameObject;



				}


			}

		}
		//Acetone Tweezer.
		else if (GetComponent<Collider>().name == "BandAidNailPartToBeUsed")
		{
			if (other.GetComponent<Collider>().name == "NailCut")
			{
				

				

				faceChange();

				countForSound++;
				if (countForSound == 1)
				{
					if (!SoundManager.instance.audioSource2.isPlaying)
					{
						SoundManager.instance.Apply();
					}

					brushFogParticlePositioning = Instantiate(whitegoo);
					//Setting the parent to the other gameobject's transform, so that they can get affected by the top of the teeth's collider and the other collider will increment the righthandsidetoothcount.
					brushFogParticlePositioning.transform.parent = other.transform.parent;
					//Setting localscale.
					brushFogParticlePositioning.transform.localScale = new Vector3(50, 40, 1f);
					//Position of the particle effect.
					brushFogParticlePositioning.transform.localPosition = new Vector3(-103, -41, 0);
					//Rotation of the particle effect.
					brushFogParticlePositioning.transform.localRotation = Quaternion.Euler(0f, 0f, -50);



					//Start Coroutine To Disable Gameobject after its done using it - > This is because the particle effects continues even after the whole code for running the particle system at a position via code is called.
					StartCoroutine(HideGameobjectAfterItsDone(other.gameObject));
				}
			}
		}

		


	}

	//Function to handle face change happy for the character chosen by the user.
	void faceChange()
	{
		if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 1){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter1f").SetActive(true);
		}else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 2){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter2f").SetActive(true);
		}else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 3){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter3f").SetActive(true);
		}else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 4){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter4f").SetActive(true);
		}
	}

	//Function to reset the happy face of the character chosen by the user.
	void faceChangeExit()
	{
		if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 1){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter1f").SetActive(false);
		}else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 2){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter2f").SetActive(false);
		}else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 3){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter3f").SetActive(false);
		}else if(PlayerPrefs.GetInt("SelectedCharacterIndex") == 4){
			GameObject.Find("UI Root/Camera/MainGamePlayPanelForCharacter1(Clone)/MainCharacter4f").SetActive(false);
		}
	}
}
