/*
 * Makes an enemy patrol between random waypoints while the static Gun.isFire flag is false. Once
 * the flag is true, enemies whose root is tagged terrorist run to the object named Cube2. Within
 * one unit of it they face random_wallPlayer, set isStartFire, and hand control to
 * EnemyFireOnPlayer by disabling this script.
 */
using UnityEngine;

public class EnemyWalkScript : MonoBehaviour {
	public GameObject[] allPos;
	bool isPosChange;
	NavMeshAgent agent;
    Animator anim;

	// Use this for initialization
	void Start () {
        agent= GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
		// Integer Random.Range excludes its upper bound, so only allPos[0] or allPos[1] is ever
		// picked, and allPos needs at least two entries.
		int a = Random.Range(0,2);
		transform.LookAt(allPos[a].transform.position);
		agent.destination=allPos[a].transform.position;
	}


	// Update is called once per frame
	void Update () {
		if(!Gun.isFire && agent.remainingDistance <= 1)
		{
			int a = Random.Range(0,2);
			transform.LookAt(allPos[a].transform.position);
			agent.destination=allPos[a].transform.position;
		}

		if(Gun.isFire && (this.transform.root).gameObject.tag == "terrorist")
		{
			transform.LookAt(GameObject.Find("Cube2").transform.position);
			agent.speed=4;
            agent.destination = GameObject.Find("Cube2").transform.position;
            anim.SetBool("isFired",true);
            if (agent.remainingDistance <= 1)
            {
                transform.LookAt(GameObject.Find("random_wallPlayer").transform.position);
                agent.speed = 0;
                anim.SetBool("isStartFire", true);
                GetComponent<EnemyFireOnPlayer>().enabled = true;
                GetComponent<EnemyWalkScript>().enabled = false;
		}
	}
}
}
