/*
 * Saves a screenshot of the game to device storage with the on-screen controls hidden.
 * startTakingSnap may show an interstitial ad, then starts a coroutine. The coroutine hides the
 * controls, waits briefly, saves the image, waits again and restores the controls. SaveToGallery
 * reads the screen pixels, writes a PNG with a unique name, and asks an Android helper class to
 * refresh the gallery.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic; 

public class TakingPicNdSaving : MonoBehaviour {

	public Touch touch;
	public string screenshotFilename = "ScreenShot.png";

	private Guid Screen_Shot_Id;
	public GameObject BackFootBtn;
	public GameObject FrontFootBtn;
	public GameObject homeButton;
	public GameObject nextPatient;
	public GameObject Tray;
	public GameObject camerabtn;
	public  GameObject GameName;
	public GameObject MoreGamesBtn;
	private int countForSound;
	void Start () 
	{
		// Enables the camera button's collider so taps on it are registered.
		camerabtn.GetComponent<BoxCollider>().enabled=true;
	}
	
	void update()
	{
	}

	IEnumerator TakeSnapWithoutButtons()
	{
		SoundManager.instance.PlayClickSound ();
		BackFootBtn.SetActive (false);
		FrontFootBtn.SetActive (false);
		homeButton.SetActive (false);
		nextPatient.SetActive (false);
		Tray.SetActive (false);
		camerabtn.SetActive (false);
		// The game title appears only in the saved picture and is hidden again afterwards.
		GameName.SetActive (true);
		MoreGamesBtn.SetActive (false);

		// The short wait lets frames render without the hidden controls before the pixels are
		// read.
		yield return new WaitForSeconds (.05f);

		Debug.Log ("taking snap line");
		SaveToGallery ();     

		yield return new WaitForSeconds(.05f);
		BackFootBtn.SetActive (true);
		FrontFootBtn.SetActive (true);
		homeButton.SetActive (true);
		nextPatient.SetActive (true);
		Tray.SetActive (true);
		camerabtn.SetActive (true);
		GameName.SetActive (false);
		MoreGamesBtn.SetActive (true);
	}

	public void startTakingSnap()
	{
		// An ad is shown unless the key is exactly 1, which includes the case where the key was
		// never saved.
		if (PlayerPrefs.GetInt ("NOADSFootDoctor") != 1 ) {
			gameplayProperties.instance.ShowInterstitial ();
			Debug.Log ("ShowInterstitial");
		} else {

		}
		StartCoroutine (TakeSnapWithoutButtons ());
	}
	public void SaveToGallery()
	{
		
		SocialPlugin.makeToast("Saving To Gallery...");

		// A fresh GUID each call keeps file names from colliding.
		Screen_Shot_Id = System.Guid.NewGuid ();
		String Screen_Shot_Name = "Screenshot_"+Screen_Shot_Id+".png";
				
		// With integer math, a height of 1920 gives 1920*1/15 = 128, so the texture is 1792 pixels
		// tall. Because ReadPixels measures y from the bottom, the capture starts at y = 128 and
		// leaves out the bottom 128-pixel strip.
		var tex = new Texture2D(Screen.width,Screen.height-(Screen.height*1/15), TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, Screen.height*1/15, Screen.width, Screen.height-(Screen.height*1/15)), 0, 0);
		tex.Apply();
		byte[] bytes = tex.EncodeToPNG();
		var savePath = "/sdcard/FootDoctor/" +Screen_Shot_Name;
		var directory = "/sdcard/FootDoctor/";
		if(!File.Exists(directory)) 
		{
			Directory.CreateDirectory(directory);
		}
		File.WriteAllBytes(savePath, bytes);
		
		if(File.Exists(savePath))
		{
			// Gets the current Android activity through Unity's Java bridge and passes it, with
			// the saved file path, to the helper's static RefreshGallery.
			AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject context = player.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaClass galleryRefresher = new AndroidJavaClass("com.example.refresgallery.RefreshFromUnity");
			galleryRefresher.CallStatic("RefreshGallery", context, savePath);
			
			Destroy (tex);
				
		}
	}
}
