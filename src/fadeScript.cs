using UnityEngine;
using System.Collections;

public class fadeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine("Fade");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator Fade()
	{
		float value = 1;
		// Alpha drops by 0.1 every 0.1 seconds, so the fade lasts about one second. Ten float steps of 0.1 end
		// just below 0, so the bound leaves room for the last step, which sets alpha to about 0.
		while(value > -0.05f)
		{
			Color sample  = GetComponent<UISprite>().color;
			sample.a = value;
			GetComponent<UISprite>().color = sample;
			yield return new WaitForSeconds(0.1f);
			value -=0.1f;
		}
	}
}
