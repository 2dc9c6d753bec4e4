/*
 * Moves a bullet toward the object named "random_wallPlayer33", which Start looks up once, and
 * destroys the bullet two seconds later; collisions and trigger entries are only logged.
 */
using UnityEngine;

public class BulletScript33 : MonoBehaviour {

    GameObject missileDestination;
    GameObject allAttackPosition;
	// Use this for initialization
	void Start () {
        allAttackPosition = GameObject.Find("random_wallPlayer33");
	}
	
	// Update is called once per frame
	void Update () {
        // Each frame closes 60% of the remaining gap, so after five frames about 1% is left (0.4^5
        // ≈ 0.01).
        transform.position = Vector3.Lerp(transform.position, allAttackPosition.transform.position, 0.6f);
        Destroy(gameObject, 2);
	}

    void FixedUpdate()
    {
    }

    void OnCollisionEnter(Collision other)
    {
        print("OnCollisionEnter");
    }


    void OnTriggerEnter(Collider col)
    {
        print("OnTriggerEnter");      
    }
}
