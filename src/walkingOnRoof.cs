/*
 * Patrols between random roof points with a NavMeshAgent. After alertIt, it heads for the first
 * point at speed 2, and on arrival it stops, crouch-fires and faces the main camera.
 */
using UnityEngine;

public class walkingOnRoof : MonoBehaviour
{
	public GameObject[] pointsOnRoof;

	private NavMeshAgent agent;

	private bool alert;

	private Animator animator;

	public Vector3 sittingColliderPos;

	private void Start()
	{
		alert = false;
		agent = GetComponent<NavMeshAgent>();
		agent.destination = pointsOnRoof[Random.Range(0, pointsOnRoof.Length)].transform.position;
		animator = GetComponent<Animator>();
	}

	private void Update()
	{
		if (animator.GetBool("crouchFire"))
		{
			// While crouch-firing, the capsule collider is moved to sittingColliderPos to fit the
			// lowered pose.
			GetComponent<CapsuleCollider>().center = sittingColliderPos;
		}
		if (agent.remainingDistance < 1f)
		{
			// A new random point is chosen on every arrival, even when alerted.
			agent.destination = pointsOnRoof[Random.Range(0, pointsOnRoof.Length)].transform.position;
			if (alert)
			{
				agent.Stop();
				animator.SetBool("crouchFire", true);
				transform.LookAt(Camera.main.transform.position);
			}
		}
	}

	private void alertIt()
	{
		print("Alert called");
		alert = true;
		agent.destination = pointsOnRoof[0].transform.position;
		agent.speed = 2f;
		animator.SetBool("alert", true);
	}
}
