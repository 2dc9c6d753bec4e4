using UnityEngine;

public class sampleLine : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Redraws the line each frame from this object to the object named Player.
		GetComponent<LineRenderer>().SetPosition(0, transform.position);
		GetComponent<LineRenderer>().SetPosition(1, GameObject.Find("Player").transform.position);
	}
}
