// Stand-in for the Unity engine (UnityEngine): time, scene loading, saved preferences, the log,
// input, the screen, random numbers, the device (Handheld: no device here, calls are logged) and
// immediate-mode GUI buttons.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Unknown }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Raised by Quit: the host ends its run.</summary>
		public static event Action quitting;

		/// <summary>Read from the machine's culture.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string culture = CultureInfo.CurrentUICulture.Name;
				if (culture == "zh")
					return SystemLanguage.Chinese;
				if (culture.StartsWith("zh-Hant") || culture == "zh-TW" || culture == "zh-HK" || culture == "zh-MO")
					return SystemLanguage.ChineseTraditional;
				if (culture.StartsWith("zh-"))
					return SystemLanguage.ChineseSimplified;
				return culture.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}

		/// <summary>Clears the scene and builds the one the host registered, at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		public static void LoadLevel(string name)
		{
			if (Engine.sceneNames.TryGetValue(name, out int index))
				Engine.LoadLevel(index);
			else
				Debug.Log("Scene '" + name + "' is not registered.");
		}

		/// <summary>No browser here: the address is reported.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			quitting?.Invoke();
		}
	}

	/// <summary>Kept in memory; Save writes PlayerPrefs.json beside the program, read back at first use.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(file))
						foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
							values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? pair.Value.GetInt32() : (object)pair.Value.GetString();
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			File.WriteAllText(file, JsonSerializer.Serialize(Values));
		}
	}

	/// <summary>The log goes to standard error.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1920; }
		}

		public static int height
		{
			get { return 1080; }
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}

	public enum AndroidActivityIndicatorStyle { DontShow, Large, InversedLarge, Small, InversedSmall }

	/// <summary>No device here: each call is logged.</summary>
	public static class Handheld
	{
		public static void Vibrate()
		{
			Debug.Log("Handheld.Vibrate");
		}

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Debug.Log("Handheld.SetActivityIndicatorStyle " + style);
		}

		public static void StartActivityIndicator()
		{
			Debug.Log("Handheld.StartActivityIndicator");
		}

		public static void StopActivityIndicator()
		{
			Debug.Log("Handheld.StopActivityIndicator");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class GUIStyle
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
	}

	public static class GUI
	{
		internal static bool inGUI;
		internal static Vector3? click;

		public static GUISkin skin { get; set; }

		/// <summary>True during OnGUI when the host clicked inside the rect this frame; one button
		/// takes each click.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!inGUI || !(click is Vector3 point) || !position.Contains(point))
				return false;
			click = null;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}
