using UnityEngine;

public class clickSound : MonoBehaviour {

	public AudioClip tap;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void clicked()
	{
		// The main menu plays through a "soundSource" object; other scenes use the main camera's
		// audio.
		if(Application.loadedLevelName == "mainMenu")
		{
			
			GameObject.Find("soundSource").audio.PlayOneShot(tap);
		}
		else
		{
			Camera.main.audio.PlayOneShot(tap);
			print("Sound Played");
		}
	}
}
