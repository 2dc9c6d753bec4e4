using UnityEngine;

/// <summary>
/// On the object named M24_Gun. isFire is set once the player fires; Zooming is the scope.
/// </summary>
public class Gun : MonoBehaviour {

	public static bool isFire;
	public float normalView = 60;
	public float scopeView = 20;
	bool zooming;

	/// <summary>
	/// While true the main camera's field of view is narrowed to scopeView, otherwise it is normalView.
	/// </summary>
	public bool Zooming {
		get { return zooming; }
		set {
			zooming = value;
			Camera.main.fieldOfView = zooming ? scopeView : normalView;
		}
	}
}
