using UnityEngine;

public class CharacterMoveMent : MonoBehaviour {

	Joystick joy;
	public GameObject player;


	// Use this for initialization
	void Start () {
		joy = GetComponent<Joystick>();
	}
	
	// Update is called once per frame
	void Update () {
		// Joystick x drives world x and y drives world z, per second, with no vertical movement.
		player.GetComponent <CharacterController>().Move(new Vector3(joy.position.x * Time.deltaTime,0, joy.position.y * Time.deltaTime));
	
	}
}
