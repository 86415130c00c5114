// Stand-in for the Unity engine (UnityEngine): objects, components and assets, only the members the game's scripts call.
// It keeps state and records what is drawn and played; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy(original, position, rotation);

		/// <summary>
		/// Only GameObjects pass this cast: a component throws InvalidCastException here, where
		/// Unity removes just that component. The object stays in the scene until Engine's frame
		/// ends.
		/// </summary>
		public static void Destroy(Object obj) => ((GameObject)obj).destroyed = true;

		/// <summary>
		/// Only the name here; Unity appends the type in brackets.
		/// </summary>
		public override string ToString() => name;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		internal GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		internal Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Moves along the object's own axes, as Unity's Space.Self does.
		public void Translate(Vector3 translation) => position += rotation * translation;
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Engine.Print(message);

		/// <summary>
		/// A method that is not there gives a NullReferenceException here, where Unity logs that
		/// the coroutine could not be started.
		/// </summary>
		public Coroutine StartCoroutine(string methodName) => StartCoroutine_Auto((IEnumerator)Engine.Method(this, methodName, 0).Invoke(this, null));

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.Start(this, routine);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;

		internal Material Clone() => (Material)MemberwiseClone();
		public override string ToString() => $"colour {color}, offset {mainTextureOffset}, scale {mainTextureScale}";
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider : Component
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play() => PlayOneShot(clip);

		public void PlayOneShot(AudioClip clip) => Engine.Print($"{gameObject.name} plays {clip?.name}");
	}

	// Assets are blank placeholders: a name and nothing else.
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int frame;
		internal bool done;
	}
}
