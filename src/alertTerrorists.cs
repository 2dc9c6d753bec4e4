/*
 * Six seconds after start, finds every object tagged terrorist and calls alertIt on each one
 * carrying walkingTerrorish.
 */
using UnityEngine;

public class alertTerrorists : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	   	Invoke("alertAll", 6);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void alertAll ()
    {
        GameObject[] allTerrorists = GameObject.FindGameObjectsWithTag("terrorist"); 
        for(int i=0; i<allTerrorists.Length; i++)
        {
            // Skips tagged objects without walkingTerrorish, since the tag alone doesn't guarantee
            // the component.
            if (allTerrorists[i].GetComponent<walkingTerrorish>())
            {
                allTerrorists[i].GetComponent<walkingTerrorish>().alertIt();
            }
        }
    }
}
