using UnityEngine;

public class objectiveHandler : MonoBehaviour {
	public GameObject player;
	public GameObject objectivePanel;
	public GameObject objectivePanelCamera;
	// Use this for initialization
		void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Activates the player and hides the objective panel and its camera to begin play.
	/// </summary>
	public void startGame()
	{
	player.SetActive(true);
	objectivePanel.SetActive(false);
	objectivePanelCamera.SetActive(false);
	}
}
