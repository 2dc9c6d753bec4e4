using UnityEngine;

public class heakthbarScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Faces the camera only while the root is tagged terrorist; killIt removes that tag.
		if(transform.root.tag == "terrorist")
		transform.LookAt(Camera.main.transform.position);
	}
}
