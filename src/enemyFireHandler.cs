/*
 * Plays enemy gunfire and death sounds through the main camera's AudioSource. Gunfire stays muted
 * until firingSoundEnable is set true after Start.
 */
using UnityEngine;

public class enemyFireHandler : MonoBehaviour {
	public AudioClip enemyFiring;
	public AudioClip enemyDeathSound;
	public bool firingSoundEnable;
	// Use this for initialization
	void Start () {
		firingSoundEnable = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	public void enemyFirePlay()
		{
		if(firingSoundEnable)
			Camera.main.audio.PlayOneShot(enemyFiring);
		}
		public void enemyDeathSoundPlay()
		{
		// The sound plays 0.1 seconds of scaled time later.
		Invoke("playAudio" , 0.1f);	
		}
		void playAudio()
		{
		Camera.main.audio.PlayOneShot(enemyDeathSound);	
		}
}
