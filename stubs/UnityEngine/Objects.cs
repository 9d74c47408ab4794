// Stand-in for the Unity engine, not the engine: objects, components and behaviours, with only the
// members that the game's scripts call. Scenes are made by the host (see Host).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a ? a : null, b ? b : null);
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>Removed at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj) Host.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go) go.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Host.objects.Where(g => g && g.active).SelectMany(g => g.components).Where(c => c && type.IsInstanceOfType(c)).ToList();
			var array = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>Joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public NetworkView networkView => GetComponent<NetworkView>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!GetComponent(need.type)) AddComponent(need.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => c && type.IsInstanceOfType(c));

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g && g.active && g.name == name);
		public static GameObject FindWithTag(string tag) => Host.objects.FirstOrDefault(g => g && g.active && g.tag == tag);

		public void SendMessage(string methodName) => SendMessage(methodName, null);
		/// <summary>
		/// The options are dropped, so a message with no receiver passes silently; Unity reports an
		/// error when SendMessageOptions.RequireReceiver is given.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null);

		/// <summary>Calls the method, private or not, on every behaviour of the object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				if (b) Host.Call(b, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public Renderer renderer => gameObject.renderer;
		public NetworkView networkView => gameObject.networkView;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

		internal Component CloneFor(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			if (copy is MonoBehaviour b) b.awoken = b.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs to the first yield at once; the frame resumes it after that.</summary>
		public void StartCoroutine(IEnumerator routine) => Host.Resume(new Host.Routine { owner = this, body = routine });
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		/// <summary>
		/// With no parent hierarchy here, the local values are the world ones; in Unity they are
		/// relative to the parent.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion localRotation { get => rotation; set => rotation = value; }
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public PhysicMaterial material;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	/// <summary>
	/// Move adds the motion straight to the position, with no collision checks, unlike Unity's,
	/// which slides along colliders.
	/// </summary>
	public class CharacterController : Collider
	{
		/// <summary>A disabled controller does not move.</summary>
		public void Move(Vector3 motion) { if (enabled) transform.position += motion; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>Mass 1: the velocity changes by force times the frame's step.</summary>
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object { }
	public class PhysicMaterial : Object { }
	public class GUISkin : Object { }

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		/// <summary>
		/// Only pixelInset is tested, as if the object sat at the screen's origin; Unity also
		/// offsets the rectangle by the object's viewport position.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class AnimationState
	{
		public string name;
		public int layer;
		public WrapMode wrapMode;
	}

	/// <summary>Clips are blank art: a state is made on first use; a clip played stops the others of its layer.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly Dictionary<int, string> playing = new Dictionary<int, string>();

		public AnimationState this[string clip] => states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState { name = clip };
		public void Play(string clip) { playing[this[clip].layer] = clip; }
		/// <summary>
		/// Switches at once; Unity blends the clips over time.
		/// </summary>
		public void CrossFade(string clip) => Play(clip);
		public void Stop() => playing.Clear();
		public bool IsPlaying(string clip) => playing.TryGetValue(this[clip].layer, out var p) && p == clip;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Stays true after Play until Stop is called; Unity's goes false when the clip ends.
		/// </summary>
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collision
	{
		public readonly Collider collider;
		public Collision(Collider other) { collider = other; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
