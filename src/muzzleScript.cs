using UnityEngine;

public class muzzleScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Moves one percent of the way each frame, so speed depends on frame rate.
		transform.position =  Vector3.Lerp(transform.position, Camera.main.transform.position,0.01f);
	}
}
