using UnityEngine;

public class hideOnPlay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Only the renderer is turned off; the object stays active otherwise.
		GetComponent<MeshRenderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
