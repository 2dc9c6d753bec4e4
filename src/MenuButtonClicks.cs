/*
 * Drives the main menu buttons: the same component sits on each button, and OnClick chooses its
 * action from the name of the GameObject it is attached to. Start pulls panel references from the
 * MenuHandler component on the object named "MenuHandler", then reapplies the saved sound setting
 * through SoundHandle on that same object. A mission button stores a scene index in the static
 * selectedLevelNum and opens the start panel. The start button, a separate instance, then loads
 * that index. The other buttons switch panels, reload or load scenes, open store pages, or toggle
 * sound.
 */
using UnityEngine;

public class MenuButtonClicks : MonoBehaviour {
	
	private GameObject objFinder;
	
	private GameObject exitPanel;
	private GameObject titlePanell;
	private GameObject buttonPanel;
	private GameObject bgPanel;
	private GameObject levelSelectionPanel;
	private GameObject missionSelectionStartPanel;
	private GameObject lockLevel2;
	private GameObject lockLevel3;
	private GameObject lockLevel4;
	
	private bool sound;
	/// <summary>
	/// Static so that the index set by one mission button's instance can be read by the start
	/// button's instance.
	/// </summary>
	private static int selectedLevelNum;
	private GameObject lableMission1;
	private GameObject labelMission2;
	private GameObject labelMission3;
	

	// Use this for initialization
	void Start () {
		// The scene must contain an object named exactly "MenuHandler"; otherwise Find returns
		// null and every GetComponent call below throws.
		objFinder =GameObject.Find("MenuHandler");
		exitPanel = objFinder.GetComponent<MenuHandler>().exitDialogPanel;
		titlePanell = objFinder.GetComponent<MenuHandler>().titleDialog;
		buttonPanel = objFinder.GetComponent<MenuHandler>().buttonsPanel;
		bgPanel = objFinder.GetComponent<MenuHandler>().BgPanel1;
		levelSelectionPanel = objFinder.GetComponent<MenuHandler>().LevelSelectionPanel;
		missionSelectionStartPanel = objFinder.GetComponent<MenuHandler>().missionSelectionButtonPanel;
		lockLevel2 = objFinder.GetComponent<MenuHandler>().lockLevel2;
		lockLevel3 = objFinder.GetComponent<MenuHandler>().lockLevel3;
		lockLevel4 = objFinder.GetComponent<MenuHandler>().lockLevel4;
		lableMission1	 = objFinder.GetComponent<MenuHandler>().lableMission1;	
		labelMission2	 = objFinder.GetComponent<MenuHandler>().labelMission2;	
		labelMission3	 = objFinder.GetComponent<MenuHandler>().labelMission3;
		
		// Each instance reapplies the stored preference in its own Start, so the volume and the
		// visible sound button match the saved state.
		sound = objFinder.GetComponent<SoundHandle>().soundstate();
		if(sound){
			objFinder.GetComponent<SoundHandle>().soundOn();
		}
		else if(!sound){
			objFinder.GetComponent<SoundHandle>().soundOff();
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		// Actions are matched by exact GameObject name, so renaming a button in the scene silently
		// removes its behaviour.
		if(this.name == "btnExit"){
			exitPanel.SetActive(true);
			titlePanell.SetActive(false);
			bgPanel.SetActive(false);
			buttonPanel.SetActive(false);
		}
		else if(this.name == "btnNo"){
			// Undoes btnExit by showing the three main-menu panels again and hiding the exit
			// dialog.
			titlePanell.SetActive(true);
			bgPanel.SetActive(true);
			buttonPanel.SetActive(true);
			exitPanel.SetActive(false);
		}
		else if(this.name == "btnYes"){
			Application.Quit();
		}
		else if(this.name == "btnPlay"){
			levelSelectionPanel.SetActive(true);
			titlePanell.SetActive(false);
			bgPanel.SetActive(false);
			buttonPanel.SetActive(false);
		}
		else if(this.name == "btnMission1"){
			
			lableMission1.SetActive(true);
			labelMission2.SetActive(false);	
			labelMission3.SetActive(false);
			// Mission numbers map to scene indices one higher: Mission 1 loads scene 2, Mission 2
			// scene 3, Mission 3 scene 4, Mission 4 scene 5.
			selectedLevelNum = 2;
			missionSelectionStartPanel.SetActive(true);
			bgPanel.SetActive(true);
			buttonPanel.SetActive(false);
		}
		else if(this.name == "btnMission2"){
			// A mission opens only when its lock overlay is inactive. The check runs at click
			// time, after MenuHandler.Start has hidden the overlays for unlocked levels.
			if(!lockLevel2.activeInHierarchy){
				lableMission1.SetActive(false);
				labelMission2.SetActive(true);	
				labelMission3.SetActive(false);
				selectedLevelNum = 3;
				missionSelectionStartPanel.SetActive(true);
				bgPanel.SetActive(true);
				buttonPanel.SetActive(false);
			}
			else{
				print("Mission 2 is locked");	
			}
		}
		else if(this.name == "btnMission3"){
			if(!lockLevel3.activeInHierarchy){
			
				lableMission1.SetActive(false);
				labelMission2.SetActive(false);	
				labelMission3.SetActive(true);
				selectedLevelNum = 4;
				missionSelectionStartPanel.SetActive(true);
				bgPanel.SetActive(true);
				buttonPanel.SetActive(false);
			}
			
			else{
				print("Mission 3 is locked");	
			}
		}
		else if(this.name == "btnMission4"){
			if(!lockLevel4.activeInHierarchy){
				selectedLevelNum = 5;
				missionSelectionStartPanel.SetActive(true);
				bgPanel.SetActive(true);
				buttonPanel.SetActive(false);
			}
			
			else{
				print("Mission 4 is locked");	
			}
		}
		else if(this.name == "btnStartMission"){
		

			// If no mission was picked since the class loaded, the static default 0 is used, so
			// scene 0 loads.
			print(selectedLevelNum);
			Application.LoadLevel(selectedLevelNum);
		}
		else if(this.name == "btnBack"){
			
			// Reloading the current scene returns every panel to its scene-default state in one
			// step.
			Application.LoadLevel(Application.loadedLevel);
		}
		else if(this.name == "btnLevelOne"){
			// These buttons load fixed scene indices 1, 2 and 3 directly, bypassing
			// selectedLevelNum.
			Application.LoadLevel(1);
		}
		else if(this.name == "btnLevelTwo"){
			Application.LoadLevel(2);
		}
		else if(this.name == "btnLevelThree"){
			Application.LoadLevel(3);
		}
		else if(this.name == "btnMore"){
			 Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		else if(this.name == "btnRate"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.sniper.city");
		}	
		else if(this.name == "btnSoundOn"){
			// Each button is named for the current state, so pressing the visible "on" button
			// turns sound off. soundOff then swaps which button is shown.
			objFinder.GetComponent<SoundHandle>().soundOff();
        }
	    else if(this.name == "btnSoundOff"){
			objFinder.GetComponent<SoundHandle>().soundOn();
	    }
       }
}
