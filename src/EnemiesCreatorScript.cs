using UnityEngine;

public class EnemiesCreatorScript : MonoBehaviour {

    public GameObject p7, p8, p9, p10;

	// Use this for initialization
	void Start () {

        // Activates the four assigned enemies when this object starts; all four must be set.
        p7.SetActive(true);
        p8.SetActive(true);
        p9.SetActive(true);
        p10.SetActive(true);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
