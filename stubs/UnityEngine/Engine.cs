// Stand-in for the Unity engine (UnityEngine): logging, input, time, sprites and text, resources, and
// Application with its scene loading. RunFrames and Reset are the host's part, the engine's own loop.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogWarning (object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError (object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Input {
		/// <summary>
		/// Screen pixels, y upward; the host sets it as a mouse or a finger would.
		/// </summary>
		public static Vector3 mousePosition;
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute (string menuName) {
		}
	}

	public static class Resources {
		/// <summary>
		/// An asset named after the file where path + ".png" is found in the Resources folder beside
		/// the built assembly, else null.
		/// </summary>
		public static T Load<T> (string path) where T : Object, new() {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"))) return null;
			T asset = new T();
			asset.name = Path.GetFileName(path);
			return asset;
		}
	}

	public static class Application {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<MonoBehaviour> waking;
		static string pendingLevel;

		/// <summary>
		/// What builds each scene, by name: scenes are not written, so the host registers them.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// At the end of the frame, destroys every object not kept by DontDestroyOnLoad and builds
		/// the named scene, then calls Awake on it, so its public fields are set by then.
		/// </summary>
		public static void LoadLevel (string name) { pendingLevel = name; }

		/// <summary>
		/// The host's frame loop: frames of 1/60 s, each calling Start once before the first Update of
		/// each MonoBehaviour whose object is active, then Update, in the order they were added.
		/// </summary>
		public static void RunFrames (int count) {
			for (int i = 0; i < count; i++) {
				Time.deltaTime = 1f / 60f;
				List<MonoBehaviour> frame = behaviours.FindAll(b => b.gameObject.active);
				foreach (MonoBehaviour b in frame) {
					if (b.destroyed || b.started) continue;
					b.started = true;
					GameObject.Call(b, "Start", null);
				}
				foreach (MonoBehaviour b in frame) {
					if (!b.destroyed && b.gameObject.active) GameObject.Call(b, "Update", null);
				}
				if (pendingLevel != null) {
					string level = pendingLevel;
					pendingLevel = null;
					foreach (GameObject go in objects.FindAll(o => !o.kept && o.transform.parent == null)) Object.Destroy(go);
					loadedLevelName = level;
					waking = new List<MonoBehaviour>();
					scenes[level]();
					foreach (MonoBehaviour b in waking) if (!b.destroyed) GameObject.Call(b, "Awake", null);
					waking = null;
				}
			}
		}

		/// <summary>
		/// The host's part: an empty world, with no scene registered or loaded.
		/// </summary>
		public static void Reset () {
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
			scenes.Clear();
			pendingLevel = null;
			loadedLevelName = null;
		}
	}
}
