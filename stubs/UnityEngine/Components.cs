// Stand-in for the Unity engine: plain built-in components (sound, animation, navigation, physics, rendering),
// only what src/ calls. No sound is played and nothing is drawn: sounds are printed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public void PlayOneShot(AudioClip clip) { Host.Print("PlayOneShot " + (clip ? clip.name : "(no clip)")); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> values = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { values[name] = value; }
		public bool GetBool(string name) { bool v; return values.TryGetValue(name, out v) && v; }
		public void SetTrigger(string name) { values[name] = true; }
	}

	// The whole ground is walkable: an agent goes in a straight line to its destination. As in Unity, the path to a
	// new destination is found after the scripts' Update; until then it is pending, and remainingDistance reads
	// along the last path found, or 0 before the first.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? target, path;
		bool stopped;

		public Vector3 destination
		{
			get { return target ?? transform.position; }
			set { target = value; pathPending = true; }
		}

		public bool pathPending { get; private set; }

		public float remainingDistance { get { return path == null ? 0 : Vector3.Distance(transform.position, path.Value); } }

		void LateUpdate()
		{
			path = target;
			pathPending = false;
		}

		public void Stop() { stopped = true; }

		void Update()
		{
			if (stopped) return;
			Vector3 way = destination - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? destination : transform.position + way.normalized * step;
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	public static class NavMesh
	{
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}
	}

	// A collider is a sphere of radius around its position plus center.
	public class Collider : Behaviour
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	public class Collision { }

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest enabled collider of an active object that the ray meets.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			Vector3 ray = direction.normalized;
			foreach (Collider c in Host.All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()))
			{
				Vector3 toCenter = c.transform.position + c.center - origin;
				float along = Vector3.Dot(toCenter, ray);
				float aside = Vector3.Dot(toCenter, toCenter) - along * along;
				if (!c.enabled || along < 0 || aside > c.radius * c.radius) continue;
				float distance = along - (float)System.Math.Sqrt(c.radius * c.radius - aside);
				if (distance >= nearest) continue;
				nearest = distance;
				hitInfo = new RaycastHit { point = origin + ray * distance, collider = c };
			}
			return hitInfo.collider != null;
		}
	}

	public class CharacterController : Behaviour
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class LineRenderer : Behaviour
	{
		readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public class MeshRenderer : Behaviour { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		// The camera of the first active object tagged MainCamera.
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}
}
