/*
 * Counts timeLimit down once a second on timeLabel and stops at 0. Other code can cancel or reset
 * it.
 */
using UnityEngine;

public class timeHandler : MonoBehaviour {
	public GameObject timeLabel;
	public int timeLimit;
	int time;
	float counter;
	// Use this for initialization
	void Start () { 
		
		InvokeRepeating("TimeCounter",0,1);
		time = timeLimit;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void TimeCounter()
	{
	// The first call runs with no delay, so the label first shows timeLimit minus 1, for example
	// 59 for a limit of 60.
	if(time <1)
		CancelInvoke("TimeCounter");
	else
		time --;
	timeLabel.GetComponent<UILabel>().text = "Time : "+ time;
	}
	
	public void cancelTimeInvoke()
	{
	CancelInvoke("TimeCounter");
	}
	public void restTime()
	{
		time = timeLimit;
	timeLabel.GetComponent<UILabel>().text = "Time : "+ time;
	}
}
