/*
 * Swaps between two spray textures every 0.15 s, turning on whichever one is hidden. If neither
 * starts active, nothing ever turns on.
 */
using UnityEngine;

public class SacerSpriteAnim : MonoBehaviour 
{
	public GameObject SacerSprayTexture1;
	public GameObject SacerSprayTexture2;
	
	/// <summary>
	/// Starts at the threshold so the first Update swaps at once.
	/// </summary>
	public float timer = 0.15f;	
	
	void Start () 
	{	

	}	

	void Update ()
	{	
		timer += Time.deltaTime;
		if(timer >= 0.15f)
		{
			if(SacerSprayTexture1.activeInHierarchy == true)
			{
				SacerSprayTexture1.SetActive(false);
				SacerSprayTexture2.SetActive(true);
			}else if(SacerSprayTexture2.activeInHierarchy == true)
			{
				SacerSprayTexture1.SetActive(true);
				SacerSprayTexture2.SetActive(false);
			}			
			timer = 0f;
		}
		
		
		
	}

}
