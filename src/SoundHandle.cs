/*
 * Saves sound and music on/off flags in PlayerPrefs as 1 or 0 and swaps which button of each
 * toggle pair is visible. Only the sound methods also change the global AudioListener volume.
 */
using UnityEngine;

public class SoundHandle : MonoBehaviour {
	
	
	public bool isTimerStart;
	private float timerrr;
	private string animaleName;
	public GameObject btnSoundOn;
	public GameObject btnSoundOff;
	public GameObject btnMusicOff;
	public GameObject btnMusicOnn;
	// Use this for initialization
	void Start () {
			timerrr = 2.0f;
			isTimerStart = false;
			
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void playAnimalSound(string anName,bool value){
		
		animaleName = anName;
		isTimerStart = value;
	}
	
	public void musicOn(){
		print("off called");
		PlayerPrefs.SetInt("Music",1);
		btnMusicOff.SetActive(false);
		btnMusicOnn.SetActive(true);
	}
	
	public void musicOff(){
		PlayerPrefs.SetInt("Music",0);
		btnMusicOff.SetActive(true);
		btnMusicOnn.SetActive(false);
	}

	public void soundOn(){
		PlayerPrefs.SetInt("Sound",1);
		// AudioListener.volume is global, so this unmutes all audio, not just this object's.
		AudioListener.volume = 1;
		btnSoundOff.SetActive(false);
		btnSoundOn.SetActive(true);
	}
	
	public void soundOff(){
		PlayerPrefs.SetInt("Sound",0);
		AudioListener.volume = 0;
		
		btnSoundOff.SetActive(true);
		btnSoundOn.SetActive(false);
	}
	
	public bool soundstate(){
		
		 // A never-saved key reads as 1, meaning sound is on. Any stored value other than 1 counts
		 // as off.
		 int state =	PlayerPrefs.GetInt("Sound",1);
		 if(state == 1){
			 return true;
		 }
		 else return false;
	}
	public bool musicState(){
	 int state =	PlayerPrefs.GetInt("Music",1);
		 if(state == 1){
			 return true;
		 }
		 else return false;
	}
	
	
	}
