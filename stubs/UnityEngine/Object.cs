// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour and Transform (the scene graph).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Holds the scene graph. Every GameObject that is not an asset joins Engine.objects when it is
	/// made, and each one owns a Transform as its first component. An Object counts as null once it
	/// is marked dead, so == and the bool conversion treat destroyed objects as missing. Destroy
	/// only queues the object, with a due time, in Engine.destroys; Engine removes it later.
	/// Changes to activation, parenting or components call Engine.Refresh so Engine can react.
	/// </summary>
	public class Object
	{
		[NonSerialized] internal string _name;
		[NonSerialized] internal bool _dead;

		public virtual string name { get { return _name; } set { _name = value; } }

		internal static bool Alive(Object o) { return (object)o != null && !o._dead; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool la = Alive(a), lb = Alive(b);
			return la && lb ? ReferenceEquals(a, b) : la == lb;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.time + t)); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (Alive(go)) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original) { return Engine.Copy(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Copy(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Copy(original, null, null); }

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var r = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) r.Add(go);
				foreach (Component c in go.comps) if (type.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> comps = new List<Component>();
		[NonSerialized] internal readonly Transform _t;
		[NonSerialized] internal bool _active = true, asset, keep, dying, madeAtRunTime;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			_name = name;
			this.asset = asset;
			_t = new Transform { _go = this };
			comps.Add(_t);
			if (!asset) Engine.objects.Add(this);
		}

		public Transform transform { get { return _t; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return _active; } }
		public bool activeInHierarchy { get { return !_dead && !asset && _active && (_t._parent == null || _t._parent._go.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			if (_active == value || _dead) return;
			_active = value;
			Engine.Refresh(this);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return _t;
			var c = (Component)Activator.CreateInstance(type, true);
			c._go = this;
			comps.Add(c);
			if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
			Engine.Refresh(this, false);
			return c;
		}

		// On demand: a component the scripts ask for and that the (unwritten) scene would hold is added.
		public T GetComponent<T>() where T : Component
		{
			// Unity's GetComponent returns null when no such component is present. This stub adds
			// one instead, except for abstract types, Component, Behaviour and MonoBehaviour, and
			// except on a destroyed object.
			Component c = GetComponent(typeof(T));
			if (c == null && !_dead && !typeof(T).IsAbstract && typeof(T) != typeof(Component) && typeof(T) != typeof(Behaviour) && typeof(T) != typeof(MonoBehaviour))
				c = AddComponent(typeof(T));
			return (T)c;
		}
		public Component GetComponent(Type type) { return comps.FirstOrDefault(c => !c._dead && type.IsInstanceOfType(c)); }
		public T[] GetComponents<T>() { return comps.Where(c => !c._dead).OfType<T>().ToArray(); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy) return;
			bool got = false;
			foreach (Component c in comps.ToArray())
				if (c is MonoBehaviour mb && !mb._dead) got |= Msg.Send(mb, methodName, value);
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		// Strict: existing active objects only, by name or by path ("a/b", "/root/b").
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string[] parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			foreach (GameObject go in Engine.objects)
			{
				if (go._dead || go.name != parts[0] || (name.StartsWith("/") && go._t._parent != null)) continue;
				Transform t = go._t;
				for (int i = 1; i < parts.Length && t != null; i++) t = t.Child(parts[i]);
				if (t != null && t._go.activeInHierarchy) return t._go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject _go;

		public GameObject gameObject { get { return _go; } }
		public Transform transform { get { return _go?._t; } }
		public override string name { get { return _go?.name; } set { if (_go != null) _go.name = value; } }
		public string tag { get { return _go.tag; } set { _go.tag = value; } }
		public AudioSource audio { get { return _go.audio; } }
		public Renderer renderer { get { return _go.renderer; } }
		public Collider collider { get { return _go.collider; } }

		public T GetComponent<T>() where T : Component { return _go?.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { _go.SendMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;
		public bool enabled
		{
			get { return m_Enabled; }
			set { if (m_Enabled != value) { m_Enabled = value; if (_go != null) Engine.Refresh(_go, false); } }
		}
	}

	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform _parent;
		[NonSerialized] internal readonly List<Transform> _children = new List<Transform>();
		[SerializeField] Vector3 m_Position;
		[SerializeField] Quaternion m_Rotation = Quaternion.identity;
		[SerializeField] Vector3 m_Scale = Vector3.one;

		public Vector3 localPosition { get { return m_Position; } set { m_Position = value; } }
		public Quaternion localRotation { get { return m_Rotation; } set { m_Rotation = value; } }
		public Vector3 localEulerAngles { get { return m_Rotation.eulerAngles; } set { m_Rotation = Quaternion.Euler(value); } }
		public Vector3 localScale { get { return m_Scale; } set { m_Scale = value; } }
		public Vector3 lossyScale { get { return _parent == null ? m_Scale : Vector3.Scale(_parent.lossyScale, m_Scale); } }
		public Quaternion rotation
		{
			get { return _parent == null ? m_Rotation : _parent.rotation * m_Rotation; }
			set { m_Rotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 position
		{
			get { return _parent == null ? m_Position : _parent.TransformPoint(m_Position); }
			set { m_Position = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		public Transform parent { get { return _parent; } set { SetParent(value, true); } }
		public Transform root { get { return _parent == null ? this : _parent.root; } }
		public int childCount { get { return _children.Count; } }
		public Transform GetChild(int index) { return _children[index]; }
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }

		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			if (p == _parent) return;
			for (Transform t = p; t != null; t = t._parent) if (t == this) { Debug.LogError("Cannot parent " + name + " under its own child"); return; }
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			_parent?._children.Remove(this);
			_parent = p;
			p?._children.Add(this);
			if (p != null && p._go.asset) _go.asset = true;
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				m_Scale = new Vector3(ps.x == 0 ? scale.x : scale.x / ps.x, ps.y == 0 ? scale.y : scale.y / ps.y, ps.z == 0 ? scale.z : scale.z / ps.z);
			}
			Engine.Refresh(_go);
		}

		internal Transform Child(string n)
		{
			foreach (Transform c in _children) if (!c._dead && c._go.name == n) return c;
			return null;
		}

		// On demand: a child the scripts look up and the (unwritten) scene would hold is made blank; "a/b" makes the chain.
		// Under an object whose children the game makes itself, a missing name is not found; nor is a clone Instantiate has not made.
		public Transform Find(string name)
		{
			// Unity's Transform.Find returns null for a path with no matching child. This stub
			// creates the missing children instead, as assets when the parent is an asset.
			Transform t = this;
			foreach (string part in name.Split('/', StringSplitOptions.RemoveEmptyEntries))
			{
				Transform c = t.Child(part);
				if (c == null)
				{
					if (t._go.madeAtRunTime || part.EndsWith("(Clone)")) return null;
					c = new GameObject(part, t._go.asset).transform;
					c.SetParent(t, false);
				}
				t = c;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }
	}
}
