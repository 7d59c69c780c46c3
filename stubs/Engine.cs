// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour) and its player loop. Unity itself can't run here: this
// keeps the objects of one open scene, calls the scripts' messages by name as Unity does, and
// lets a host (example/ or the tests) run frames, build scenes and deliver the physics' contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : IsNull(this) && o == null; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj, float t = 0f)
		{
			PlayerLoop.destroys.Add((Time.time + t, obj));
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject original works here: for a component original the cast gives null
			// and the call throws, while Unity clones the component's object and returns the
			// copied component.
			GameObject copy = (original as GameObject).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) copy.Activate();
			return copy as T;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = (Transform)Attach(typeof(Transform));
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			if (PlayerLoop.loading) { activeSelf = value; return; }
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Activate();
			if (was && !activeInHierarchy) Deactivate();
		}

		internal IEnumerable<GameObject> SelfAndChildren()
		{
			yield return this;
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					foreach (GameObject go in child.gameObject.SelfAndChildren()) yield return go;
		}

		internal void Activate()
		{
			foreach (GameObject go in SelfAndChildren().ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
					b.Wake();
		}

		void Deactivate()
		{
			foreach (GameObject go in SelfAndChildren().ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
					if (b.enabled) b.Call("OnDisable");
		}

		Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) PlayerLoop.behaviours.Add(b);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = Attach(type);
			if (activeInHierarchy && !PlayerLoop.loading && c is MonoBehaviour b) b.Wake();
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.gameObject.GetComponent<T>() is T found) return found;
			return default(T);
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return SelfAndChildren().SelectMany(go => go.components).Where(c => type.IsInstanceOfType(c)).ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}
		/// <summary>This stand-in reports no missing receiver, so the option changes nothing.</summary>
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.layer = layer;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				// This is a shallow copy: cloned scripts share arrays and lists, and keep
				// references into the original's hierarchy. Unity copies serialized collections
				// and points such references at the clones.
				Component clone = (Component)c.Copy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) { b.awake = b.started = false; PlayerLoop.behaviours.Add(b); }
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}

		internal void Remove()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			PlayerLoop.invokes.RemoveAll(i => i.target.destroyed);
		}
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		internal object Copy() { return MemberwiseClone(); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>As in Unity, a new parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index) { return children[index]; }

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
				return parent == null ? local : parent.localToWorldMatrix * local;
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.localToWorldMatrix.MultiplyPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.worldToLocalMatrix.MultiplyPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour b && gameObject.activeInHierarchy && b.awake)
					b.Call(value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return on && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		internal void Wake()
		{
			if (!awake) { awake = true; Call("Awake"); }
			if (enabled && gameObject.activeInHierarchy) Call("OnEnable");
		}

		/// <summary>Calls a script's method by name, private or public, as Unity's messages do. As in
		/// Unity, an exception is logged and the game goes on.</summary>
		internal void Call(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || destroyed) return;
			try
			{
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("[engine] " + GetType().Name + "." + methodName + ": " + e.InnerException);
			}
		}

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Pending { target = this, method = methodName, due = Time.time + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Pending { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}
	}

	/// <summary>
	/// The host's side of the engine: one call of Frame runs one frame, as Unity's player loop
	/// does; NewScene empties the open scene so the host can build the one that was asked for.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Pending { public MonoBehaviour target; public string method; public float due, rate; }
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<(float due, Object obj)> destroys = new List<(float, Object)>();

		public static void Frame(float seconds = 0.02f)
		{
			// Scripts' FixedUpdate and OnGUI are never called by this loop, while Unity calls
			// both.
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			behaviours.RemoveAll(b => b.destroyed);
			List<MonoBehaviour> live = behaviours.ToList();
			foreach (MonoBehaviour b in live)
				if (!b.started && b.awake && b.isActiveAndEnabled) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in live)
				if (b.started && b.isActiveAndEnabled) b.Call("Update");
			for (Pending p; (p = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).FirstOrDefault()) != null; )
			{
				if (p.rate > 0) p.due += p.rate; else invokes.Remove(p);
				p.target.Call(p.method);
			}
			foreach (MonoBehaviour b in live)
				if (b.started && b.isActiveAndEnabled) b.Call("LateUpdate");
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				if (d.obj is GameObject go) go.Remove();
				else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			Input.keysDown.Clear();
		}

		/// <summary>Runs frames of the given length for the given real seconds; at a time scale below 1,
		/// less game time passes.</summary>
		public static void Run(float seconds, float frame = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Frame(frame);
		}

		internal static bool loading;

		/// <summary>Destroys every object of the open scene and starts loading scene index: the
		/// objects that the host makes now keep their state and wait for Open to wake them.</summary>
		public static void NewScene(int index)
		{
			// Removing the objects sends no OnDisable or OnDestroy, while unloading a scene in
			// Unity calls both.
			foreach (GameObject go in GameObject.all.ToArray()) go.Remove();
			invokes.Clear();
			destroys.Clear();
			Application.loadedLevel = index;
			loading = true;
		}

		/// <summary>Ends the load: the behaviours of active objects get Awake and OnEnable.</summary>
		public static void Open()
		{
			loading = false;
			foreach (GameObject root in GameObject.all.Where(go => go.transform.parent == null).ToList())
				if (root.activeInHierarchy)
					foreach (GameObject go in root.SelfAndChildren().ToList())
						foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList())
							b.Wake();
		}
	}
}
