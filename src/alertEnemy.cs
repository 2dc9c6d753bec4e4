using UnityEngine;

public class alertEnemy : MonoBehaviour {

    /// <summary>
    /// Public so it can be assigned in the Inspector; this class never reads it.
    /// </summary>
    public Animator anim;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

	
	
	}
}
