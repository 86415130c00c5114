// Stand-in for the Unity engine (UnityEngine): the player loop that Unity runs, and a small entry of the stand-in's own
// for the host and the tests to do the engine's part: build objects, feed input, run frames, read back what there is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Type[] placeholders = { typeof(AudioClip), typeof(Texture2D), typeof(Font), typeof(GUISkin) };

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(GameObject target, string message, Collider other)> messages = new List<(GameObject, string, Collider)>();
		static readonly List<GameObject> releases = new List<GameObject>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> keys = new HashSet<string>();
		static HashSet<string> nextKeys = new HashSet<string>();
		static List<string> clicks = new List<string>();
		static List<string> nextClicks = new List<string>();
		static int frame;
		internal static int? loading;

		// Every line printed: print(), LoadLevel, Quit, sounds, and exceptions thrown by the scripts.
		public static readonly List<string> Log = new List<string>();
		// The GUI drawn in the last frame, a line a call.
		public static List<string> Gui { get; private set; } = new List<string>();
		public static IReadOnlyList<GameObject> Objects => scene;
		public static IReadOnlyList<Component> Components(GameObject o) => o.components;
		public static int? Level { get; internal set; }
		public static bool Quitted { get; internal set; }

		// An object in the scene with these components; empty asset fields get blank placeholders named after the field.
		public static GameObject Create(string name, params Type[] components)
		{
			GameObject created = Prefab(name, components);
			scene.Add(created);
			return created;
		}

		// The same, kept out of the scene for Instantiate to copy.
		public static GameObject Prefab(string name, params Type[] components)
		{
			var created = new GameObject(name);
			foreach (Type type in components)
			{
				Component part = created.AddComponent(type);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (field.GetValue(part) == null && placeholders.Contains(field.FieldType))
						field.SetValue(part, Placeholder(field.FieldType, field.Name));
			}
			return created;
		}

		public static Object Placeholder(Type type, string name)
		{
			var asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}

		public static bool IsPlaceholder(Type type) => placeholders.Contains(type);

		// Input for the next frame.
		public static void Press(params string[] names) => nextKeys.UnionWith(names);
		public static void Axis(string name, float value) => axes[name] = value;
		public static void Button(string label) => nextClicks.Add(label);
		public static void Hover(GameObject target) => messages.Add((target, "OnMouseEnter", null));
		public static void Leave(GameObject target) => messages.Add((target, "OnMouseExit", null));
		public static void Touch(GameObject a, GameObject b) => Trigger("OnTriggerEnter", a, b);
		public static void Part(GameObject a, GameObject b) => Trigger("OnTriggerExit", a, b);

		// The mouse enters the object, and the button is released over it after the frame's moves.
		public static void Click(GameObject target)
		{
			Hover(target);
			releases.Add(target);
		}

		static void Trigger(string message, GameObject a, GameObject b)
		{
			messages.Add((a, message, b.GetComponent<Collider>()));
			messages.Add((b, message, a.GetComponent<Collider>()));
		}

		public static void Run(int frames = 1, float deltaTime = 0.02f)
		{
			for (int i = 0; i < frames && !Quitted; i++)
				Frame(deltaTime);
		}

		// Back to a new engine, for a test. Static fields of the scripts keep their values, as in Unity.
		public static void Reset()
		{
			scene.Clear();
			coroutines.Clear();
			messages.Clear();
			releases.Clear();
			axes.Clear();
			nextKeys.Clear();
			nextClicks.Clear();
			Log.Clear();
			Gui = new List<string>();
			Level = loading = null;
			Quitted = false;
			Time.time = Time.timeSinceLevelLoad = 0;
			GUI.color = Color.white;
			GUI.skin = new GUISkin();
		}

		static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			(keys, nextKeys) = (nextKeys, new HashSet<string>());
			(clicks, nextClicks) = (nextClicks, new List<string>());
			var sent = messages.Concat(releases.Select(o => (o, "OnMouseUp", (Collider)null))).ToList();
			messages.Clear();
			releases.Clear();

			for (var fresh = Behaviours(b => !b.started); fresh.Count > 0; fresh = Behaviours(b => !b.started))
				foreach (MonoBehaviour behaviour in fresh)
				{
					behaviour.started = true;
					Send(behaviour, "Main");
					Send(behaviour, "Start");
				}
			foreach (var (target, message, other) in sent)
				if (scene.Contains(target))
					foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
						Send(behaviour, message, other);
			foreach (MonoBehaviour behaviour in Behaviours(b => b.started))
				Send(behaviour, "Update");
			foreach (Coroutine coroutine in coroutines.ToList())
				if (!coroutine.done && Ready(coroutine))
					Step(coroutine);
			Gui = new List<string>();
			foreach (MonoBehaviour behaviour in Behaviours(b => b.started))
				Send(behaviour, "OnGUI");

			scene.RemoveAll(o => o.destroyed);
			coroutines.RemoveAll(c => c.done || c.owner.gameObject.destroyed);
			if (loading != null)
			{
				scene.Clear();
				coroutines.Clear();
			}
			Time.time += deltaTime;
			Time.timeSinceLevelLoad = loading != null ? 0 : Time.timeSinceLevelLoad + deltaTime;
			loading = null;
		}

		static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which) =>
			scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(which).ToList();

		// Unity finds a message by name, public or not; one that returns IEnumerator runs as a coroutine.
		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = Method(behaviour, message, args.Length);
			if (method == null)
				return;
			try
			{
				if (method.Invoke(behaviour, args.Take(method.GetParameters().Length).ToArray()) is IEnumerator routine)
					Start(behaviour, routine);
			}
			catch (TargetInvocationException e)
			{
				Error(behaviour, message, e.InnerException);
			}
		}

		internal static MethodInfo Method(MonoBehaviour behaviour, string name, int arguments) =>
			behaviour.GetType().GetMethods(Members).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= arguments);

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		// yield return null waits a frame, WaitForSeconds its time, a Coroutine until it ends.
		static bool Ready(Coroutine coroutine) => coroutine.wait switch
		{
			WaitForSeconds _ => Time.time >= coroutine.resumeAt,
			Coroutine other => other.done,
			_ => frame > coroutine.frame,
		};

		static void Step(Coroutine coroutine)
		{
			try
			{
				coroutine.done = !coroutine.routine.MoveNext();
			}
			catch (Exception e)
			{
				coroutine.done = true;
				Error(coroutine.owner, "coroutine", e);
			}
			coroutine.wait = coroutine.done ? null : coroutine.routine.Current;
			coroutine.frame = frame;
			if (coroutine.wait is WaitForSeconds wait)
				coroutine.resumeAt = Time.time + wait.seconds;
		}

		// Instantiate: a copy of the object with its components' field values, named NAME(Clone), put into the scene.
		internal static Object Copy(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)");
			foreach (Component part in source.components.Skip(1))
				copy.AddComponent(part.GetType());
			for (int i = 0; i < source.components.Count; i++)
				for (Type type = source.components[i].GetType(); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(source.components[i]);
						field.SetValue(copy.components[i], value is Material material ? material.Clone() : value);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			scene.Add(copy);
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		internal static bool TakeClick(string label) => clicks.Remove(label);

		internal static void Draw(string kind, string text, GUIStyle style) =>
			Gui.Add(style == null ? $"{kind}: {text}" : $"{kind} [{style}]: {text}");

		internal static void Print(object message)
		{
			string line = message?.ToString() ?? "Null";
			Console.WriteLine(line);
			Log.Add(line);
		}

		static void Error(MonoBehaviour behaviour, string where, Exception e) =>
			Print($"{e.GetType().Name} in {behaviour.GetType().Name}.{where}: {e.Message}");
	}
}
