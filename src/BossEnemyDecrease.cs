using UnityEngine;

public class BossEnemyDecrease : MonoBehaviour {
	public float healthValue;


	// Use this for initialization
	void Start () {
		healthValue=1;
	}
	
	// Update is called once per frame
	void Update () {

		// Fill is the reciprocal: healthValue 1 fills the bar, 4 fills a quarter; keep it nonzero.
		GetComponent<UISprite>().fillAmount=(1/healthValue);
	
	}
}
