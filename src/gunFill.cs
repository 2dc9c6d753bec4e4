using UnityEngine;

public class gunFill : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Adds 0.01 per frame, so scene 1 loads after about 100 frames.
		GetComponent<UISprite>().fillAmount += 0.01f;
		if(GetComponent<UISprite>().fillAmount > 0.99f)
			{
				Application.LoadLevel(1);
			}
	}
}
