/*
 * When M is pressed, casts a ray forward from the main camera. On a hit, it stores the point as
 * weaverMovement's shared destination and spawns a weaver at the camera.
 */
using UnityEngine;

public class weaverHandler : MonoBehaviour
{
	public GameObject weaver;

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.M))
		{
			RaycastHit hitInfo;
			if (Physics.Raycast(Camera.main.transform.position, Camera.main.transform.forward, out hitInfo))
			{
				weaverMovement.dest = hitInfo.point;
				Instantiate(weaver, Camera.main.transform.position, Quaternion.identity);
			}
		}
	}
}
