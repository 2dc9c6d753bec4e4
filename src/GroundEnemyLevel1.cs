/*
 * Patrols among random waypoints while Gun.isFire is false. Once it is true, an object tagged
 * terrorist runs at speed 5 to groundPos2. Within one unit of it the enemy faces the main camera,
 * stops, sets isStartFire, and swaps this script for EnemyFireOnPlayer.
 */
using UnityEngine;

public class GroundEnemyLevel1 : MonoBehaviour
{
	public GameObject[] allPos;
	bool isPosChange;
	NavMeshAgent agent;
	Animator anim;
	
	// Use this for initialization
	void Start () {
		agent= GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		// Range(0,3) yields 0, 1 or 2, so allPos needs at least three entries.
		int a = Random.Range(0,3);
		transform.LookAt(allPos[a].transform.position);
		agent.destination=allPos[a].transform.position;
	}
	
	
	// Update is called once per frame
	void Update () {
		if(!Gun.isFire && agent.remainingDistance <= 1)
		{
			print (agent.remainingDistance);
			int a = Random.Range(0,3);
			transform.LookAt(allPos[a].transform.position);
			agent.destination=allPos[a].transform.position;
		}
		
		if(Gun.isFire && tag == "terrorist")
		{
			transform.LookAt(GameObject.Find("groundPos2").transform.position);
			agent.speed=5;
			agent.destination = GameObject.Find("groundPos2").transform.position;
			anim.SetBool("isFired",true);
			if (agent.remainingDistance <= 1)
			{
				transform.LookAt(Camera.main.transform.position);
				agent.speed = 0;
				anim.SetBool("isStartFire", true);
				GetComponent<EnemyFireOnPlayer>().enabled = true;
				GetComponent<GroundEnemyLevel1>().enabled = false;
			}
		}
	}
}
