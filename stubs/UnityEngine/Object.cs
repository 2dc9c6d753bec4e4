// Stand-in for the Unity engine: objects, components and the scene hierarchy, only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// Unity's truth test: false for null and for destroyed objects.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied: passing a component throws InvalidCastException.
			// Unity instead copies the component's object and returns the copied component.
			GameObject copy = ((GameObject)original).Clone();
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Enter(copy);
			Host.Refresh(copy);
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			// Only GameObjects can be destroyed here, whereas Unity can also destroy a single
			// component.
			Host.Later(t, (GameObject)obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		/// <summary>
		/// Any string is accepted as a tag, while Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool enter)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			if (enter) Host.Enter(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : inScene); }
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => required.type.IsInstanceOfType(c))) AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Host.Refresh(this);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Host.Refresh(this);
		}

		// Calls the method on every script of the object, as NGUI does for OnClick and its event calls.
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c is MonoBehaviour && Host.Call(c, methodName);
			if (!received) Host.Print("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Host.All().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.All().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name, false) { tag = tag, activeSelf = activeSelf };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components) copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children)
			{
				Transform part = child.gameObject.Clone().transform;
				part.parentTransform = copy.transform;
				copy.transform.children.Add(part);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo(GameObject owner)
		{
			// The copy is shallow, so arrays and object references are shared with the original.
			// References into the original's children are not redirected to the copy's children,
			// as Unity does.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			Behaviour behaviour = copy as Behaviour;
			if (behaviour != null) behaviour.started = behaviour.live = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);

		public Vector3 position
		{
			// World position is the parent's position plus localPosition. Unlike Unity, the
			// parent's rotation and scale are not applied.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { forward = forward }; }
			set { forward = value.forward; }
		}

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Host.Leave(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else Host.Enter(gameObject);
				position = world;
				Host.Refresh(gameObject);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0) forward = direction.normalized;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started, live;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; Refresh(); }
		}

		// Sends OnEnable or OnDisable when the component comes to run or stops running.
		internal void Refresh()
		{
			bool now = isEnabled && gameObject.activeInHierarchy;
			if (now == live) return;
			live = now;
			Host.Call(this, now ? "OnEnable" : "OnDisable");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Host.Print(message == null ? "Null" : message.ToString());
		}

		public void Invoke(string methodName, float time)
		{
			Host.Schedule(this, methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.Schedule(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Host.Cancel(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			Host.Cancel(this, methodName);
		}

		public void StartCoroutine(string methodName)
		{
			Host.StartCoroutine(this, methodName);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public sealed class HideInInspector : Attribute { }
}
