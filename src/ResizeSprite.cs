using UnityEngine;

/// <summary>
/// Resize.
/// Resize the object to the size of the camera view.
/// </summary>

public class ResizeSprite : MonoBehaviour
{	
	void Start ()
	{	
		Resize ();
	}
	
	void Resize()
	{
		SpriteRenderer r = GetComponent<SpriteRenderer> ();
		if(r == null)
		{
			return;
		}
		transform.localScale = new Vector3 (60.47f, 67.32f, 0f);
		transform.localPosition = new Vector3 (75.0f, 50.6f, 0f);
		float width = r.sprite.bounds.size.x;
		float height = r.sprite.bounds.size.y;
		
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		//Resize by Width
		Vector3 temp = transform.localScale;
		temp.x = worldScreenWidth / width;
		transform.localScale = temp;

		//Resize by Height
		Vector3 temp2 = transform.localScale;
		temp2.y = worldScreenHeight / height;
		transform.localScale = temp2;
	}	
}
