using UnityEngine;

public class newWalking : MonoBehaviour {
	Vector3 randomDirection;
	// Use this for initialization
	void Start () {
		// A random point within 10 units of where the agent stands.
		randomDirection = Random.insideUnitSphere * 10;
		randomDirection+= transform.position;
		NavMeshHit hit;
		// Snaps the point to navmesh within 10 units, searching only area bit 0.
		NavMesh.SamplePosition(randomDirection, out hit, 10, 1 << 0);
		Vector3 finalPosition = hit.position;
		GetComponent<NavMeshAgent>().destination = finalPosition;
	}
	
	// Update is called once per frame
	void Update () {
		// Check if we've reached the destination
		if (GetComponent<NavMeshAgent>().remainingDistance < 2)
		{
			randomDirection = Random.insideUnitSphere * 10;
			randomDirection+= transform.position;
			NavMeshHit hit;
			NavMesh.SamplePosition(randomDirection, out hit, 10, 1 << 0);
			Vector3 finalPosition = hit.position;
			GetComponent<NavMeshAgent>().destination = finalPosition;
		}
	}
}
