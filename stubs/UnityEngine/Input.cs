// Stand-in for the Unity engine (UnityEngine): input, time, screen and application calls, fed and run by Engine.
namespace UnityEngine
{
	public enum KeyCode
	{
		Tab,
		RightShift,
		F8,
	}

	public static class Input
	{
		// A key is down, and held, in the frame the host pressed it.
		public static bool GetKeyDown(string name) => Engine.keys.Contains(name);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
		public static bool GetKey(KeyCode key) => GetKeyDown(key);
		public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out float value) ? value : 0;

		// Unity's name of a key code, as GetKeyDown(string) takes it.
		public static string Name(KeyCode key) => key == KeyCode.RightShift ? "right shift" : key.ToString().ToLowerInvariant();
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.Print("LoadLevel " + index);
			Engine.Level = Engine.loading = index;
		}

		public static void Quit()
		{
			Engine.Print("Quit");
			Engine.Quitted = true;
		}
	}
}
