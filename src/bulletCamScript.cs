/*
 * Flies a slow-motion kill camera to destination, then restores normal time and finishes the enemy
 * that spawned it.
 */
using UnityEngine;

public class bulletCamScript : MonoBehaviour {

	[HideInInspector]
	public Vector3 destination ;
	public GameObject bloodShed;
	public float speed;
	public GameObject bulletcamObj;
	
	
	// Use this for initialization
	void Start () {
		GameObject.Find("M24_Gun").GetComponent<Gun>().Zooming = false;
			Time.timeScale = 0.01f;
			
	}
	
	// Update is called once per frame
	void Update () {
	 	float distance = Vector3.Distance(transform.position, destination);
	 	transform.LookAt(destination);
	 	if(distance > 0.1f)
		  {
		   // deltaTime shrinks with the 0.01 time scale, and speed grows by 5 each frame, so the
		   // approach quickens.
		   transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
		   speed = speed +5;
		  }
		 else 
		 {
		 	// Destroying cell makes this branch run once while the camera lingers one more second.
		 	if(transform.FindChild("cell") != null)
		 		{
		 			Time.timeScale = 1f;
		 		Destroy(transform.FindChild("cell").gameObject);
		 		GameObject bloodsplat =  Instantiate(bloodShed, transform.position, Quaternion.identity) as GameObject;
		 		Destroy(bloodsplat,2);
		 		bulletcamObj.GetComponent<enemyDeath>().killIt();
		 		}
		 
		 	Destroy(gameObject,1);
		 }
	
	}
}
