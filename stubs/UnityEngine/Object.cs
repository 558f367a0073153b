// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours and transforms, with
// the message, Invoke and coroutine calls of Unity 4. Not Unity's code; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects, components and transforms are kept in the host's object list. Destruction,
	/// activation, messages, invokes and coroutines are handed to EngineHost, which runs them in
	/// its frames.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>False for null or destroyed, as the engine's own check is.</summary>
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>
		/// Destruction happens at once and no OnDestroy is sent, unlike Unity, which defers
		/// destruction to the end of the frame and calls OnDestroy.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null) EngineHost.DestroyObject(go);
			else if (o is Component c && !(o is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// No OnEnable is sent here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) EngineHost.AwakeTree(this);
			else if (was && !activeInHierarchy) EngineHost.DisableTree(this);
		}

		/// <summary>Active objects only, as in the engine.</summary>
		public static GameObject Find(string name)
		{
			// Only an exact name matches, unlike Unity, which also accepts a slash-separated
			// hierarchy path.
			foreach (GameObject go in EngineHost.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !EngineHost.building) EngineHost.Awake(mb);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>Calls the named method, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A name that no script has is ignored, unlike Unity, which logs an error by default.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) EngineHost.Call(mb, methodName, value);
		}
	}

	public class Component : Object
	{
		GameObject owner;
		public GameObject gameObject { get { return owner; } internal set { owner = value; name = value.name; } }
		public Transform transform { get { return owner.transform; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Renderer renderer { get { return owner.renderer; } }
		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, startCalled;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.invokes.Add(new EngineHost.Pending { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			EngineHost.Pending p = new EngineHost.Pending { owner = this, routine = routine };
			if (EngineHost.Step(p)) EngineHost.invokes.Add(p);
			return new Coroutine();
		}
	}

	public sealed class Coroutine { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Position is kept relative to the parent, so a child moves with it; rotation and scale are the object's own.</summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 euler) { Rotate(euler.x, euler.y, euler.z); }
		public void Translate(Vector3 v) { position = position + rotation * v; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
