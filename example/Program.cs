// Console host: does the engine's part that Unity's editor and scenes do for the game's scripts. It creates objects,
// attaches the scripts, sets their fields, feeds keys, clicks and touches, runs frames and shows what they draw,
// reading one command a line from standard input or from the file named as its argument.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Engine component types that "new" and "prefab" can attach by name. Part checks this list
	/// before the game's scripts, so a script sharing one of these names could not be attached.
	/// </summary>
	static readonly Type[] engineParts = { typeof(TextMesh), typeof(Renderer), typeof(AudioSource), typeof(Collider) };
	/// <summary>
	/// Objects made by the "prefab" command. Engine.Prefab never adds them to the scene, so Find
	/// falls back to this map when GameObject.Find returns null. A second "prefab" with the same
	/// name replaces the entry.
	/// </summary>
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	static void Main(string[] args)
	{
		// Numbers formatted without an explicit culture, such as the positions in Show and the
		// text of drawn GUI, then print with a dot whatever the machine's locale. The same goes
		// for int.Parse in the "frame" command.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// This sits outside the try below, so a missing command file ends the program instead of
		// printing a message.
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		// Quitted is checked before reading, so no further line is read once a script has called
		// Application.Quit.
		for (string line; !Engine.Quitted && (line = input.ReadLine()) != null;)
		{
			// Runs of spaces collapse into one separator; tabs are not separators.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			// Any failure in a command prints only its message, and the next line still runs: a
			// missing argument (index out of range), a bad number or an unknown name. Exceptions
			// thrown by the scripts during frames are caught and printed by Engine instead.
			try
			{
				Run(words, line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	static void Run(string[] words, string line)
	{
		switch (words[0])
		{
			case "new":
				Engine.Create(words[1], words.Skip(2).Select(Part).ToArray());
				break;
			case "prefab":
				prefabs[words[1]] = Engine.Prefab(words[1], words.Skip(2).Select(Part).ToArray());
				break;
			case "pos":
				// The position needs three numbers. Rotation is set only when all three Euler
				// angles follow (more than seven words), so one or two angles are ignored.
				Transform transform = Find(words[1]).transform;
				transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				if (words.Length > 7)
					transform.rotation = Quaternion.Euler(Number(words[5]), Number(words[6]), Number(words[7]));
				break;
			case "set":
				// Rest keeps the value's inner spaces, as in "set mittari.color 1 0 0 1".
				Set(words[1], Rest(line, 2));
				break;
			case "key":
				// A word spelled exactly like a KeyCode member is mapped through Input.Name, so
				// "RightShift" presses "right shift", which can't be typed as one word. Any other
				// word is only lowercased, so "Return" presses "return".
				Engine.Press(words.Skip(1).Select(k => Enum.GetNames<KeyCode>().Contains(k) ? Input.Name(Enum.Parse<KeyCode>(k)) : k.ToLowerInvariant()).ToArray());
				break;
			case "axis":
				// Unlike keys, an axis value is never cleared by a frame and holds until set
				// again.
				Engine.Axis(words[1], Number(words[2]));
				break;
			case "click":
				Engine.Click(Find(words[1]));
				break;
			case "hover":
				Engine.Hover(Find(words[1]));
				break;
			case "leave":
				Engine.Leave(Find(words[1]));
				break;
			case "button":
				Engine.Button(Rest(line, 1));
				break;
			case "touch":
				Engine.Touch(Find(words[1]), Find(words[2]));
				break;
			case "part":
				Engine.Part(Find(words[1]), Find(words[2]));
				break;
			case "frame":
				// A bare "frame" runs one frame of 0.02 s; "frame 50 0.1" runs fifty frames of 0.1
				// s each.
				Engine.Run(words.Length > 1 ? int.Parse(words[1]) : 1, words.Length > 2 ? Number(words[2]) : 0.02f);
				break;
			// This guarded case must come before the plain "show", which would otherwise catch
			// "show NAME" too.
			case "show" when words.Length > 1:
				Inspect(Find(words[1]));
				break;
			case "show":
				Show();
				break;
			default:
				throw new Exception("unknown command " + words[0]);
		}
	}

	/// <summary>
	/// Matches by simple type name and takes the first match. In the scripts' assembly, only
	/// MonoBehaviour subclasses count, so other classes there give "unknown type".
	/// </summary>
	static Type Part(string name) =>
		engineParts.FirstOrDefault(t => t.Name == name)
		?? typeof(stressi).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t))
		?? throw new Exception("unknown type " + name);

	/// <summary>
	/// Scene objects come before prefabs, so a scene object shadows a prefab with the same name.
	/// </summary>
	static GameObject Find(string name) =>
		GameObject.Find(name) ?? prefabs.GetValueOrDefault(name) ?? throw new Exception("unknown object " + name);

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static Color Colour(string text)
	{
		float[] rgba = text.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
		// Exactly four numbers are read. Fewer throws; extra ones are ignored.
		return new Color(rgba[0], rgba[1], rgba[2], rgba[3]);
	}

	/// <summary>
	/// Splitting into at most words + 1 pieces leaves the remainder whole in the last piece. For
	/// example, "button Aloita peli" with words = 1 gives "Aloita peli".
	/// </summary>
	static string Rest(string line, int words) => line.Trim().Split(' ', words + 1, StringSplitOptions.RemoveEmptyEntries)[words];

	static void Set(string target, string text)
	{
		// The last dot splits object from field, so object names may themselves contain dots.
		int dot = target.LastIndexOf('.');
		string name = target.Substring(dot + 1);
		// Components are tried in order. Only the first one with a public instance or static field
		// of that name is set, then the method returns.
		foreach (Component part in Engine.Components(Find(target.Substring(0, Math.Max(dot, 0)))))
		{
			FieldInfo field = part.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (field == null)
				continue;
			Type type = field.FieldType;
			// Object and Transform fields take an object name, so prefabs work here too. Color
			// takes four numbers. An asset field gets a blank asset named by the text. Strings
			// turn a typed "\n" into a newline. Enums take a member name. Anything else goes
			// through Convert.ChangeType.
			field.SetValue(part,
				type == typeof(GameObject) ? Find(text)
				: type == typeof(Transform) ? Find(text).transform
				: type == typeof(Color) ? Colour(text)
				: Engine.IsPlaceholder(type) ? Engine.Placeholder(type, text)
				: type == typeof(string) || type == typeof(object) ? text.Replace("\\n", "\n")
				: type.IsEnum ? Enum.Parse(type, text)
				: Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
			return;
		}
		throw new Exception("unknown field " + target);
	}

	static void Show()
	{
		foreach (GameObject o in Engine.Objects)
		{
			TextMesh text = o.GetComponent<TextMesh>();
			// Renderer is read through the object's own property, not through GetComponent as for
			// TextMesh.
			Renderer renderer = o.renderer;
			Console.WriteLine($"{o.name} at {o.transform.position}"
				+ (text != null ? $", text \"{Escape(text.text)}\"" : "")
				+ (renderer != null ? $", renderer {(renderer.enabled ? "on" : "off")}, {renderer.material}" : ""));
		}
		// Level stays null until a script calls Application.LoadLevel.
		Console.WriteLine("level " + (Engine.Level?.ToString() ?? "none loaded"));
		// Engine replaces Gui at the start of each frame's OnGUI pass, so this lists only the last
		// frame's drawing.
		foreach (string drawn in Engine.Gui)
			Console.WriteLine("gui " + Escape(drawn));
	}

	// Components and their public fields, as Unity's inspector lists them.
	static void Inspect(GameObject o)
	{
		Console.WriteLine(o.name);
		// Static fields are left out here, although Set can write them.
		foreach (Component part in Engine.Components(o))
			Console.WriteLine($"  {part.GetType().Name}: " + string.Join(", ", part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => !f.IsDefined(typeof(NonSerializedAttribute)))
				.Select(f => $"{f.Name} {Escape(f.GetValue(part) is string s ? $"\"{s}\"" : f.GetValue(part)?.ToString() ?? "None")}")));
	}

	/// <summary>
	/// Newlines are printed as a backslash and n, undoing Set's replacement, so each object or GUI
	/// entry stays on one output line. Null passes through as null.
	/// </summary>
	static string Escape(string text) => text?.Replace("\n", "\\n");
}
