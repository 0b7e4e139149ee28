/*
 * At start, puts this renderer on the "new2" sorting layer, using the inspector's order.
 */
using UnityEngine;

public class SortingOrderOfText : MonoBehaviour 
{
	public int sortingOrder = 1;
	void Start () 
	{	
		gameObject.GetComponent<Renderer> ().sortingOrder = sortingOrder;
		gameObject.GetComponent<Renderer> ().sortingLayerName = "new2";
	}	

	void Update ()
	{	
		
	}
}
