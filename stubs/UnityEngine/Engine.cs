// Stand-in for the Unity engine's services that the game's scripts call: time, settings storage,
// the screen, logging, sound and the game services' Social API. Sounds and reports are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Application {
		public static int targetFrameRate { get; set; } = -1;
	}

	// A screen of 1920 x 1080.
	public static class Screen {
		public static int width {
			get { return 1920; }
		}

		public static int height {
			get { return 1080; }
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Keeps its values in PlayerPrefs.txt in the working directory, a key and its value a line, so
	/// they stay from one run to the next.
	/// </summary>
	public static class PlayerPrefs {
		private const string path = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> load() {
			if (values == null) {
				values = new Dictionary<string, string>();
				if (File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						string[] pair = line.Split('\t', 2);
						values[pair[0]] = pair[1];
					}
				}
			}
			return values;
		}

		private static void set(string key, string value) {
			load()[key] = value;
			File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return int.TryParse(GetString(key), out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			set(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue = "") {
			string value;
			return load().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) {
			set(key, value);
		}

		public static bool HasKey(string key) {
			return load().ContainsKey(key);
		}

		public static void DeleteAll() {
			load().Clear();
			File.WriteAllLines(path, new string[0]);
		}
	}

	public class ExecuteInEditMode : Attribute {
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("Sound: " + clip.name);
		}
	}

	/// <summary>
	/// The game services plug in here; the stand-in prints each report and answers that it went
	/// through.
	/// </summary>
	public static class Social {
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Console.WriteLine("Achievement " + achievementID + ": " + progress + "%");
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			Console.WriteLine("Score on " + board + ": " + score);
			callback(true);
		}
	}
}
