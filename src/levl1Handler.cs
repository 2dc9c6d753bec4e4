using UnityEngine;

public class levl1Handler : MonoBehaviour {
	int enemiesKilled = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void updateEnemies(string name)
	{
	enemiesKilled ++;
	// Only the sixth kill starts the truck; later kills do not trigger it again.
	if(enemiesKilled == 6)
		{
		GameObject.Find("truckParent").GetComponent<truckReaching>().enabled =true;
		}
	else if(name == "terroristBoss")
	{
	// The boss's death clears mission 1 and opens mission 2.
	GameObject levelHandlerObj = GameObject.Find("LevelHandler");
	levelHandlerObj.GetComponent<SoundPlayer>().PlayBossDeathSound();
	levelHandlerObj.GetComponent<LevelHandlerScript>().missionClearPanel.SetActive(true);
	PlayerPrefs.SetString("Level2Lock","False");
	}
	}
}
