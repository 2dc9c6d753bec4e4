using UnityEngine;
using static Scenes;
using Xunit;

// The engine stand-in's state is global (scene, time, prefs), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and a fresh engine state.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		Gun.isFire = false;
	}


	protected static GameObject MainCamera()
	{
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	// Runs the example's commands, as typed into it.
	protected static void Run(params string[] commands)
	{
		foreach (string command in commands) Program.Execute(command);
	}

	protected static bool Shown(string name)
	{
		return Host.FindAny(name).activeInHierarchy;
	}
}
