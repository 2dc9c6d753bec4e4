using UnityEngine;

/// <summary>
/// Scene references for other scripts; ButtonClickListner finds it by the name LevelHandler.
/// </summary>
public class LevelHandlerScript : MonoBehaviour {

    public GameObject player, fpsObj, playerHitImage, HudPanel, FailedPanel, PauseGamePanel, 
        missionClearPanel,gunView,m24_gun;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
