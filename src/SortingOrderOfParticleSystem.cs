/*
 * At start, puts this particle system's renderer on the "new" sorting layer at order 5.
 */
using UnityEngine;

public class SortingOrderOfParticleSystem : MonoBehaviour 
{
	void Start () 
	{	
		gameObject.GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 5;
		gameObject.GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "new";
	}	

	void Update ()
	{	
		
	}
}
