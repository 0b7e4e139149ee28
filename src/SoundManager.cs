/*
 * Keeps one shared sound controller that other scripts reach through the static instance, which
 * Start assigns. Start reads the saved sound setting from PlayerPrefs and then starts looping
 * background music on audioSource1. Each effect method puts its clip on audioSource2 and plays it
 * once, so a new effect replaces whatever effect was playing. Effects are skipped while isSounPlay
 * is false. SoundButtonOnOff flips and saves that flag, and Update applies it every frame through
 * the volume of both sources and the mute button.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public static SoundManager instance ;
	public AudioClip backGroundMusic;
	public bool isSounPlay=false;
	public AudioClip vaccum;
	public AudioClip rub;
	public AudioClip spray;
	public AudioClip apply;
	public AudioClip xray;
	public AudioClip footmassager;
	public AudioClip shower;
	public AudioClip scissor;
	public AudioClip gameCompleteSound;
	public AudioClip button;
	public AudioClip click;
	public AudioClip level;
	public AudioClip bug;
	public AudioClip ice;
	public AudioSource audioSource1, audioSource2, audioSource3;
	public GameObject muteBtn;
	// Use this for initialization
	void Start () {
		// Assigned before the prefs are read, so other scripts can use SoundManager.instance once
		// this Start has run.
		instance = this;
		// GetInt returns 0 for a missing key, so on a fresh install both keys read 0: sound turns
		// on and both keys become 1. If the sound key is 0 but the install key is 1, the player
		// turned sound off, and it stays off.
		if(PlayerPrefs.GetInt("FootDoctorGameSound") == 0){
			if(PlayerPrefs.GetInt("FootDoctorGameFirstTimeInstall") == 0){
			isSounPlay = true;
				PlayerPrefs.SetInt("FootDoctorGameFirstTimeInstall",1);
				PlayerPrefs.SetInt("FootDoctorGameSound",1);
			}else{
				isSounPlay = false;
				PlayerPrefs.SetInt("FootDoctorGameSound",0);
			}
		}else if(PlayerPrefs.GetInt("FootDoctorGameSound") == 1){
			isSounPlay = true;
		}
		// SoundButtonOnOff does not call this, so music starts only when backGroundMusicPlay runs
		// while the flag is true.
		backGroundMusicPlay ();
	}
	
	public void backGroundMusicPlay(){
		if(isSounPlay){
			audioSource1.clip = backGroundMusic;
			audioSource1.Play();
			audioSource1.loop = true;
		}
	}
	public void PlayClickSound(){
		if(isSounPlay){
			audioSource2.clip = click;
			audioSource2.Play();
			audioSource2.loop = false;
		}
	}
	
	/// <summary>
	/// Only flips the flag and saves it. The new volume is applied on the next Update, and effects
	/// requested while sound was off are never replayed.
	/// </summary>
	public void SoundButtonOnOff(){
		if(instance.isSounPlay==false){
			instance.isSounPlay=true;
			PlayerPrefs.SetInt("FootDoctorGameSound",1);
		}else if(instance.isSounPlay){
			instance.isSounPlay=false;
			PlayerPrefs.SetInt("FootDoctorGameSound",0);
		}
	}
	// Update is called once per frame
	void Update () {
		// Volume follows the flag every frame, so muting silences a clip that is already playing
		// instead of waiting for it to end.
		if(isSounPlay){
			audioSource1.volume=1.0f;
			audioSource2.volume=1.0f;
			muteBtn.SetActive(false);
		}else{
			audioSource1.volume=0.0f;
			audioSource2.volume=0.0f;
			muteBtn.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same pattern as the other effects: replacing the clip on the shared audioSource2 cuts off
	/// any effect still playing there.
	/// </summary>
	public void VaccumCleaner(){
		if(isSounPlay){
			audioSource2.clip = vaccum;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void ButtonSound(){
		if(isSounPlay){
			audioSource2.clip = button;
			audioSource2.loop = false;
			audioSource2.Play();
		}
	}
	
	public void TweezerCotton(){
		if(isSounPlay){
			audioSource2.clip = rub;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	/// <summary>
	/// Clears looping only; the current clip keeps playing to its end.
	/// </summary>
	public void loopingCancel(){
		audioSource2.loop = false;
	}
	
	public void SprayingOnProblems(){
		if(isSounPlay){
			audioSource2.clip = spray;
			audioSource2.loop = false;
			audioSource2.Play();
		}
	}
	
	public void Apply(){
		if(isSounPlay){
			audioSource2.clip = apply;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void XrayMachine(){
		if(isSounPlay){
			audioSource2.clip = xray;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void Massager(){
		if(isSounPlay){
			audioSource2.clip = footmassager;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void IcePack(){
		if(isSounPlay){
			audioSource2.clip = ice;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void BugKill(){
		if(isSounPlay){
			audioSource2.clip = bug;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void WaterShower(){
		if(isSounPlay){
			audioSource2.clip = shower;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void ScissorCut(){
		if(isSounPlay){
			audioSource2.clip = scissor;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void LevelUp(){
		if(isSounPlay){
			audioSource2.clip = level;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	public void WinningSound(){
		if(isSounPlay){
			audioSource2.clip = gameCompleteSound;
			audioSource2.loop=false;
			audioSource2.Play();
		}
	}
	
	/// <summary>
	/// Like loopingCancel, this leaves the current clip playing once through rather than stopping
	/// it.
	/// </summary>
	public void StopSoundOnTools(){
		audioSource2.loop = false;
	}
	
}
