using UnityEngine;

/// <summary>
/// On Player; ButtonClickListner's btnFire and btnScope call it.
/// </summary>
public class GunHanddle : MonoBehaviour {

	/// <summary>
	/// Fires along the main camera's view; the enemy it hits takes one hit.
	/// </summary>
	public void Shoot()
	{
		Gun.isFire = true;
		RaycastHit hit;
		if(Physics.Raycast(Camera.main.transform.position, Camera.main.transform.forward, out hit) && hit.collider.GetComponent<enemyDeath>())
		{
			hit.collider.GetComponent<enemyDeath>().gotHit(hit.point);
		}
	}

	public void Zoom()
	{
		Gun gun = GameObject.Find("M24_Gun").GetComponent<Gun>();
		gun.Zooming = !gun.Zooming;
	}
}
