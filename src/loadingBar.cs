using UnityEngine;

public class loadingBar : MonoBehaviour {

	// Use this for initialization
	
	float time;
	void Start ()
	{
		// Scene 1 loads after three seconds of scaled game time.
		time = 3;
	}
	
	// Update is called once per frame
	void Update () {
		time -=Time.deltaTime;
		if(time <= 0)
			{
		Application.LoadLevel(1);
			}
	}
}
