using UnityEngine;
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

	protected static GameObject Make(string name, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}
}
