/*
 * Each frame moves the object 0.5% of the remaining distance toward the shared dest.
 */
using UnityEngine;

public class weaverMovement : MonoBehaviour
{
	public static Vector3 dest;

	private void Start()
	{
	}

	private void Update()
	{
		transform.position = Vector3.Lerp(transform.position, dest, 0.005f);
	}
}
