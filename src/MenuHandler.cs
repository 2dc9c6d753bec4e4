/*
 * Holds Inspector-assigned references to the menu panels, lock overlays and mission labels that
 * MenuButtonClicks reads. On Start it hides the lock overlay of each level whose saved flag says
 * it is unlocked.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	
	public GameObject exitDialogPanel;
	public GameObject titleDialog;
	public GameObject buttonsPanel;
	public GameObject BgPanel1;
	public GameObject LevelSelectionPanel;
	public GameObject missionSelectionButtonPanel;
	public GameObject lockLevel2;
	public GameObject lockLevel3;
	public GameObject lockLevel4;
	
	public GameObject lableMission1;	
	public GameObject labelMission2;	
	public GameObject labelMission3;
	

	// Use this for initialization
	void Start () {
		LockedLevelChecker();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void LockedLevelChecker(){
		// Missing keys default to "True", so levels 2–4 start locked. Only the exact,
		// case-sensitive string "False" unlocks one.
		string lock2 = PlayerPrefs.GetString("Level2Lock","True");
		string lock3 = PlayerPrefs.GetString("Level3Lock","True");
		string lock4 = PlayerPrefs.GetString("Level4Lock","True");
		if(lock2 == "False"){
			lockLevel2.SetActive(false);
			
			}
			if(lock3 == "False"){
			lockLevel3.SetActive(false);
		}
		if(lock4 == "False"){
			lockLevel4.SetActive(false);
		}
	}

}
