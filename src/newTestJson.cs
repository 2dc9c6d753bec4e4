using UnityEngine;

public class newTestJson : MonoBehaviour {
	string[] profilesArray;
	public TextAsset profiles;
	public UILabel label;
	// Use this for initialization
	void Start () {
		// Splits the text into lines by newline, then the first line into fields by comma.
		profilesArray = profiles.text.Split("\n"[0]);
		string[] line = profilesArray[0].Split(","[0]);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
