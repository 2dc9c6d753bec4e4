/*
 * Moves an enemy between random enemyPos-tagged points and pauses idle for 3 seconds at each.
 * alertIt sends it at speed 2 to a random enemyHidePos point. When it arrives there, it either
 * stops, crouch-fires toward the main camera and enables the muzzle's lineHandler, or, if
 * fireOnAlert is false, moves on to other hide points. defaultSpedd keeps the starting speed so
 * that toggleState can restore it after each pause.
 */
using UnityEngine;

public class walkingTerrorish : MonoBehaviour
{
	private Animator animator;

	private NavMeshAgent agent;

	public GameObject muzzle;

	private bool fire;

	private float defaultSpedd;

	private bool alert;

	public bool fireOnAlert;

	public bool enemyOnRoof;

	public Vector3 sittingColliderPos;

	public GameObject[] enemyPositions;

	public GameObject[] enemyHidePositions;

	private void Start()
	{
		alert = false;
		animator = GetComponent<Animator>();
		agent = GetComponent<NavMeshAgent>();
		// Both arrays are filled by tag, replacing any inspector values; if either is empty,
		// indexing it throws.
		enemyPositions = GameObject.FindGameObjectsWithTag("enemyPos");
		enemyHidePositions = GameObject.FindGameObjectsWithTag("enemyHidePos");
		agent.destination = enemyPositions[Random.Range(0, enemyPositions.Length)].transform.position;
		int num = Random.Range(3, 5);
		int num2 = Random.Range(3, 5);
		fire = false;
		defaultSpedd = agent.speed;
	}

	private void Update()
	{
		if (animator.GetBool("crouchFire"))
		{
			GetComponent<CapsuleCollider>().center = sittingColliderPos;
		}
		if (!alert)
		{
			// pathPending is checked so that a newly set destination is not treated as reached
			// before its path exists.
			if (!agent.pathPending && agent.remainingDistance < 1f)
			{
				GetComponent<NavMeshAgent>().speed = 0f;
				animator.SetBool("idle", true);
				// Speed stays at zero until toggleState runs 3 seconds later, while the next
				// destination is set at once.
				Invoke("toggleState", 3f);
				agent.destination = enemyPositions[Random.Range(0, enemyPositions.Length)].transform.position;
			}
		}
		else if (agent.remainingDistance < 1f)
		{
			if (fireOnAlert)
			{
				agent.Stop();
				animator.SetBool("crouchFire", true);
				transform.LookAt(Camera.main.transform.position);
				muzzle.GetComponent<lineHandler>().enabled = true;
			}
			else
			{
				agent.destination = enemyHidePositions[Random.Range(0, enemyHidePositions.Length)].transform.position;
			}
		}
	}

	private void toggleState()
	{
		agent.speed = defaultSpedd;
		animator.SetBool("idle", false);
	}

	public void alertIt()
	{
		enemyHidePositions = GameObject.FindGameObjectsWithTag("enemyHidePos");
		print("Alert called");
		alert = true;
		// With ints the upper bound is excluded, so 4 hide points give an index from 0 to 3.
		int hidePositionIndex = Random.Range(0, enemyHidePositions.Length);
		print(hidePositionIndex + "," + enemyHidePositions.Length);
		agent.destination = enemyHidePositions[hidePositionIndex].transform.position;
		agent.speed = 2f;
		animator.SetBool("alert", true);
	}
}
