/*
 * Plays short effect clips through the AudioSource on the player object, which Start looks up
 * through LevelHandlerScript on the object named "LevelHandler".
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {
	
	private GameObject levelhandlerObj;	
	private GameObject player;
	public  AudioClip enemyFireSound, playerDamage, enemyDeath,truckSound,BossDeathSound;
	
	private string selectedSound;
	// Use this for initialization
	void Start () {
		
		levelhandlerObj = GameObject.Find("LevelHandler");
		player = levelhandlerObj.GetComponent<LevelHandlerScript>().player;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void PlayEnemyFireSound(){
		// PlayOneShot layers clips, so calls that overlap do not cut each other off. The player
		// object needs an AudioSource, and Start must already have run.
		player.audio.PlayOneShot(enemyFireSound);
	}
	public void PlayerHitSound(){
		player.audio.PlayOneShot(playerDamage);
	}	
    public void EnemyDeathSound(){
		player.audio.PlayOneShot(enemyDeath);
	}
    public void PlayTruckSound(){
		player.audio.PlayOneShot(truckSound);
	}
	public void PlayBossDeathSound(){
		player.audio.PlayOneShot(BossDeathSound);
	}	
	
	
	
	
	
}
