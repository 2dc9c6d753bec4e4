/*
 * Sends an enemy at speed 4 to one fixed position. Once the path has been computed and the enemy
 * is within one unit, it sets isReached, faces random_wall, stops, and hands control to
 * RunAndStopLevel1 by disabling this script.
 */
using UnityEngine;

public class Phase2EnemyScript : MonoBehaviour
{
	NavMeshAgent agent;
	Animator anim;
	public GameObject pos;

	// Use this for initialization
	void Start () {
		agent= GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		int a = Random.Range(0,2);
		transform.LookAt(pos.transform.position);
		agent.destination=pos.transform.position;
		agent.speed=4;

		}


	// Update is called once per frame
	void Update () {
	
		if(!agent.pathPending && agent.remainingDistance <= 1)
			{
			anim.SetBool("isReached",true);
			transform.LookAt(GameObject.Find("random_wall").transform.position);
			agent.speed = 0;
			GetComponent<RunAndStopLevel1>().enabled = true;
			GetComponent<Phase2EnemyScript>().enabled = false;
			}
	}
}
