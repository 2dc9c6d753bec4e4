/*
 * Puts an enemy into its firing pose: Start shows the fire point, stops the NavMeshAgent, sets the
 * fired and crouch animator flags, and raises the collider centre unless the root is named
 * terrorist6. Every frame it turns the enemy toward the main camera.
 */
using UnityEngine;

public class EnemyFireOnPlayer : MonoBehaviour {
	Animator anim;
    public GameObject FirePoint;
	
	// Use this for initialization
	void Start () {

       
        FirePoint.SetActive(true);
		anim=GetComponent<Animator>();
		transform.LookAt(Camera.main.transform.position);

		GetComponent<NavMeshAgent> ().speed = 0;
		anim.SetBool ("isFired",true);
		anim.SetBool ("isCrouch",true);

		if (transform.root.gameObject.name != "terrorist6")
		{
			CapsuleCollider col = GetComponent<CapsuleCollider>();
			col.center = new Vector3(0,0.3f,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(Camera.main.transform.position);
	}
}
