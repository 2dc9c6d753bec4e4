/*
 * Each gotHit lowers health and shrinks the healthBar child. At zero health it either spawns the
 * bullet camera aimed at the hit point, which later calls killIt, or calls killIt directly. killIt
 * hides the muzzle, stops movement, plays a death animation, reports to levl1Handler and destroys
 * the enemy after 3 seconds.
 */
using UnityEngine;

public class enemyDeath : MonoBehaviour {

	public int health;
	public string[] deaths;
	int[] arr;
	public GameObject muzzle;
	public bool bulletCam;
	public GameObject bulletCamObj;
	public AudioClip deathSound;
	void Start () {
	
	}
	
	void Update () {
	
	}
		public void gotHit(Vector3 hitPoint)
		{
			health -- ;
			if(transform.FindChild("healthBar"))
			{
			// Each hit takes 0.3333333 off the x scale, so a bar starting at x 1 is empty after 3
			// hits.
			transform.FindChild("healthBar").transform.localScale =  new Vector3(transform.FindChild("healthBar").transform.localScale.x - 0.3333333f , 0.05f,1);
			}
			if(health < 1)
			{
				 if(bulletCam)
				 	{
				 		GameObject bulletCamLocal =  Instantiate(bulletCamObj,Camera.main.transform.position,Quaternion.identity) as GameObject;
				 		bulletCamLocal.GetComponent<bulletCamScript>().destination = hitPoint;
				 		bulletCamLocal.GetComponent<bulletCamScript>().bulletcamObj = this.gameObject;
				 	}
				 else
				 	killIt();
			}
		
		}
		public void killIt()
		{
		
		Camera.main.audio.PlayOneShot(deathSound);
		muzzle.SetActive(false);
		if(GetComponent<walkingTerrorish>())
			{
		GetComponent<walkingTerrorish>().enabled = false;
			}
		else if (GetComponent<walkingOnRoof>())
			{
				GetComponent<walkingOnRoof>().enabled = false;
			}
		GetComponent<NavMeshAgent>().enabled = false;
		
			// Integer Random.Range excludes 2, so only deaths[0] or deaths[1] is used.
			GetComponent<Animator>().SetTrigger(deaths[Random.Range(0,2)]);

		GetComponent<Collider>().enabled = false;
			// Untagged enemies drop out of lineHandler's terrorist count and stop firing.
			tag = "Untagged";
		Destroy(gameObject,3);
		GameObject.Find("gamePlayHandlers").GetComponent<levl1Handler>().updateEnemies(name);
		}
	
}
