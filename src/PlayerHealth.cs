using UnityEngine;

/// <summary>
/// On Player; lineHandler lowers it when an enemy's shot hits.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	public float health = 1;

	public void DecreasePlayerHealth(float damage)
	{
		GameObject levelHandlerObj = GameObject.Find("LevelHandler");
		LevelHandlerScript levelHandler = levelHandlerObj.GetComponent<LevelHandlerScript>();
		health -= damage;
		levelHandlerObj.GetComponent<SoundPlayer>().PlayerHitSound();
		levelHandler.playerHitImage.SetActive(true);
		// Health used up: the mission is failed.
		if(health <= 0)
		{
			levelHandler.FailedPanel.SetActive(true);
			levelHandler.HudPanel.SetActive(false);
		}
	}
}
