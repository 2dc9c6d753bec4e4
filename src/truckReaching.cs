/*
 * Plays the truck sound and sends the NavMeshAgent to the object named truckDes. After 2 seconds
 * it starts checking the remaining distance, and once within 2 units it enables
 * EnemiesCreatorScript and disables itself 2 seconds later.
 */
using UnityEngine;

public class truckReaching : MonoBehaviour
{
	private bool isTruckStart;

	private GameObject levelhandlerObj;

	private SoundPlayer soundObj;

	private void Start()
	{
		levelhandlerObj = GameObject.Find("LevelHandler");
		soundObj = levelhandlerObj.GetComponent<SoundPlayer>();
		soundObj.PlayTruckSound();
		GetComponent<NavMeshAgent>().destination = GameObject.Find("truckDes").transform.position;
		// Until TruckStarter sets the flag, Update skips the arrival check.
		Invoke("TruckStarter", 2f);
		isTruckStart = false;
	}

	private void Update()
	{
		if (isTruckStart && GetComponent<NavMeshAgent>().remainingDistance < 2f)
		{
			Invoke("DisAbleThisScript", 2f);
		}
	}

	private void DisAbleThisScript()
	{
		GetComponent<EnemiesCreatorScript>().enabled = true;
		GetComponent<truckReaching>().enabled = false;
	}

	private void TruckStarter()
	{
		isTruckStart = true;
	}
}
