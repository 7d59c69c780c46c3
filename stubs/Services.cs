// Stand-in for Unity's static services: Time, Input, PlayerPrefs, Application, SceneManager,
// AudioListener, Debug and Gizmos. The host (example/ or the tests) sets the input and builds
// the scene that a load asks for; PlayerPrefs keeps its values in a file, as Unity keeps them
// on the device, and writes them on Save and when the process ends, as Unity does on quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		/// <summary>Set by the host: the fingers on the screen this frame.</summary>
		public static List<Touch> touches = new List<Touch>();
		/// <summary>Set by the host: the axes' values, such as "Mouse X".</summary>
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>The host presses a key: GetKeyDown is true for it during the next frame.</summary>
		public static void PressKey(KeyCode key) { keysDown.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	public static class PlayerPrefs
	{
		/// <summary>Where Save writes the values and the next start reads them.</summary>
		public static string path = Path.Combine(Environment.CurrentDirectory, "playerprefs.txt");
		static Dictionary<string, int> values;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save(); }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(path)
						? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { values = new Dictionary<string, int>(); }
		public static void Save() { File.WriteAllLines(path, Values.Select(p => p.Key + "\t" + p.Value)); }
	}

	public static class Application
	{
		/// <summary>Set by the host when it builds a scene.</summary>
		public static int loadedLevel;
		/// <summary>The last scene asked for, by build index or name, for the host to build.</summary>
		public static string requestedLevel;
		public static List<string> openedURLs = new List<string>();
		public static bool quitRequested;

		public static void LoadLevel(int index) { Request(index.ToString()); }
		public static void LoadLevel(string name) { Request(name); }
		internal static void Request(string level)
		{
			requestedLevel = level;
			Debug.Log("[engine] load scene " + level);
		}
		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("[engine] open " + url);
		}
		public static void Quit()
		{
			quitRequested = true;
			Debug.Log("[engine] quit");
		}
	}

	public class AsyncOperation
	{
		public bool isDone;
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Console.WriteLine(message); }
	}

	/// <summary>The editor's scene view, which draws these, is not rebuilt: each call is recorded.</summary>
	public static class Gizmos
	{
		public struct Shape { public string kind; public Vector3 from, to; public float radius; public Color color; public Matrix4x4 matrix; }
		public static List<Shape> drawn = new List<Shape>();
		public static Color color;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		static void Draw(string kind, Vector3 from, Vector3 to, float radius)
		{
			drawn.Add(new Shape { kind = kind, from = from, to = to, radius = radius, color = color, matrix = matrix });
		}
		public static void DrawCube(Vector3 center, Vector3 size) { Draw("cube", center, size, 0); }
		public static void DrawSphere(Vector3 center, float radius) { Draw("sphere", center, center, radius); }
		public static void DrawWireSphere(Vector3 center, float radius) { Draw("wiresphere", center, center, radius); }
		public static void DrawLine(Vector3 from, Vector3 to) { Draw("line", from, to, 0); }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class ExecuteInEditMode : Attribute { }
	public class HideInInspector : Attribute { }
	public class MissingComponentException : Exception { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			Application.Request(sceneBuildIndex.ToString());
			return new AsyncOperation { isDone = true };
		}
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			Application.Request(sceneName);
			return new AsyncOperation { isDone = true };
		}
	}
}
