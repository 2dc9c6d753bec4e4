using UnityEngine;

public class ourSolider : MonoBehaviour {
public GameObject player;
	// Use this for initialization
	void Start () {
		GetComponent<NavMeshAgent>().destination = player.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Sets reached once within one unit of where the player stood at Start.
		if(!GetComponent<NavMeshAgent>().pathPending && GetComponent<NavMeshAgent>().remainingDistance < 1)
			{
			GetComponent<Animator>().SetBool("reached" , true);
		}
	}
}
