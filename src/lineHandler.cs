/*
 * Makes an enemy fire at the player once a second while enabled. Each shot spawns a bullet and may
 * cost the player 0.1 health, with lower odds the more terrorists remain.
 */
using UnityEngine;

public class lineHandler : MonoBehaviour {
	private LineRenderer line;
	public GameObject bullet;
	private GameObject levelHandlerObj;
	private GameObject playerObj;
	private PlayerHealth playerHealthObj;
	// Use this for initialization
	void Start () {
		levelHandlerObj = GameObject.Find("LevelHandler");
		playerObj = levelHandlerObj.GetComponent<LevelHandlerScript>().player;
		playerHealthObj = playerObj.GetComponent<PlayerHealth>();
	}
	
	// Update is called once per frame
	void Update () {
		// Once killIt untags the enemy, firing stops.
		if(transform.root.tag != "terrorist")
		CancelInvoke("FireAtPlayer");
	}
	public void FireAtPlayer()
	{
		
			Instantiate(bullet,transform.position,transform.rotation);
		GameObject[] terr = GameObject.FindGameObjectsWithTag("terrorist");
		
		// With 4 terrorists, Range(1, 10) yields 1 to 9, so only 1 shot in 9 does damage.
		int terrCount = terr.Length + 6;
		
		int random = Random.Range(1,terrCount);
		
		print(terrCount);
		if(random == 2)
			{
			print("decrease");
		playerHealthObj.DecreasePlayerHealth(0.1f);
		}
	}
	void OnEnable()
		     {
		         InvokeRepeating("FireAtPlayer", 1, 1);
		     }
		 
		 void OnDisable()
		     {
		         CancelInvoke("FireAtPlayer");
		     }
}
