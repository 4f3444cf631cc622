// Stand-in for the Unity engine: assets, small components, GUI, WWW, Android Java calls and attributes (nothing renders or sounds).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, _name = texture?.name };
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset() { data = new byte[0]; }
		internal TextAsset(byte[] data) { this.data = data; }
		public string text
		{
			get
			{
				string s = Encoding.UTF8.GetString(data);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}
	}

	// Blank clips last a second unless a scene table says otherwise.
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true, mute;
		public float volume = 1f;
		[NonSerialized] bool playing;
		[NonSerialized] double end;

		// Plays in device (unscaled) time; a looping clip plays until stopped.
		public bool isPlaying { get { return playing && (loop || Engine.realtime < end); } }
		public void Play() { PlayDelayed(0f); }
		public void PlayDelayed(float delay)
		{
			playing = true;
			end = Engine.realtime + delay + (Object.Alive(clip) ? clip.length : 0f);
		}
		public void PlayOneShot(AudioClip clip)
		{
			if (!Object.Alive(clip)) return;
			if (!isPlaying) { playing = true; end = Engine.realtime; }
			end = Math.Max(end, Engine.realtime + clip.length);
		}
		public void Stop() { playing = false; }
	}

	public class Animator : Behaviour
	{
		public string state { get; private set; }
		public void Play(string stateName) { state = stateName; }
	}

	public class Renderer : Component
	{
		[SerializeField] bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component
	{
		[SerializeField] bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one, center;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one, center;
	}

	// An orthographic camera: screen pixels map linearly onto the view around the camera's position.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				Camera[] cams = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray();
				Camera cam = cams.FirstOrDefault(c => c.tag == "MainCamera") ?? cams.FirstOrDefault();
				if (cam == null)
				{
					var go = new GameObject("Main Camera") { tag = "MainCamera" };
					cam = go.AddComponent<Camera>();
				}
				return cam;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
				c.y + (p.y / Screen.height - 0.5f) * 2f * orthographicSize, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width,
				((p.y - c.y) / (2f * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle textField { get; } = new GUIStyle();
	}

	// No immediate-mode UI: a text field gives back its text, or what the host typed (Engine.TypeText), one text a field in drawing order.
	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin();
		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Input.typed.Count > 0) text = Input.typed.Dequeue();
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}

	public class TouchScreenKeyboard { }

	// No network: done one frame after it is made, with a blank texture, or with an error while the device is offline.
	public class WWW : IDisposable
	{
		static readonly List<WWW> pending = new List<WWW>();
		public string url { get; private set; }
		public bool isDone { get; private set; }
		public string error { get; private set; }
		public Texture2D texture { get { return new Texture2D(50, 50) { _name = url }; } }
		public WWW(string url)
		{
			this.url = url;
			if (Application.internetReachability == NetworkReachability.NotReachable) error = "network is unreachable";
			pending.Add(this);
		}
		public void Dispose() { }
		internal static void Tick() { foreach (WWW w in pending) w.isDone = true; pending.Clear(); }
	}

	// Android Java calls: logged, answered with default values.
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public void Call(string methodName, params object[] args) { Note(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return Note<T>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Note<T>(methodName, args); }
		// A plugin's stand-in answers the calls on its Java class (by class name); other calls get default values.
		public static readonly Dictionary<string, Func<string, object[], object>> Plugins = new Dictionary<string, Func<string, object[], object>>();
		object Note(string m, object[] args)
		{
			Engine.Log("AndroidJava " + className + "." + m + "(" + string.Join(", ", args ?? new object[0]) + ")");
			return Plugins.TryGetValue(className, out Func<string, object[], object> plugin) ? plugin(m, args) : null;
		}
		// A returned Java object is another plain stand-in, so later calls on it are logged too.
		T Note<T>(string m, object[] args)
		{
			object answer = Note(m, args);
			if (answer is T t) return t;
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + m) : default(T);
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
