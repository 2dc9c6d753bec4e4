/*
 * Plays one random clip from Sounds on start, then keeps the source's pitch following
 * Time.timeScale each frame.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AS_SoundOnHit : MonoBehaviour {
	private AudioSource audiosource;
	public AudioClip[] Sounds;
	// Use this for initialization
	void Start () {
	   if (audio != null && Sounds != null && Sounds.Length > 0) {
	       audiosource = audio;
	      
	      	// At timeScale 0.01 the pitch would be 0.01, and the floor lifts it to 0.5.
	      	audiosource.pitch = Time.timeScale;
	      	if (audiosource.pitch < 0.5f)
	        	  audiosource.pitch = 0.5f;
	      	
	       audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
	   }
	}
	
	void Update() {
	   // audiosource is null unless Start played a clip.
	   if(audiosource != null && Sounds != null && Sounds.Length > 0) {
	      	audiosource.pitch = Time.timeScale;
	      	if (audiosource.pitch < 0.5f)
	        	  audiosource.pitch = 0.5f;
	   }
	}
}
