// Stand-in for the Unity engine: values, time, input, preferences and the application, only what src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		public Vector3 normalized { get { return magnitude > 0 ? this / magnitude : this; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		// t is clamped to 0..1.
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	// A rotation is kept as the direction it faces.
	public struct Quaternion
	{
		internal Vector3 forward;
		public static Quaternion identity { get { return new Quaternion { forward = new Vector3(0, 0, 1) }; } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }

		// max is excluded.
		public static int Range(int min, int max) { return min < max ? generator.Next(min, max) : min; }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 point;
				do point = new Vector3((float)generator.NextDouble() * 2 - 1, (float)generator.NextDouble() * 2 - 1, (float)generator.NextDouble() * 2 - 1);
				while (point.magnitude > 1);
				return point;
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		// The scene is replaced at the start of the next frame.
		public static void LoadLevel(int index)
		{
			if (Host.levels.ContainsKey(index)) Host.pendingLevel = index;
			else Host.Print("Level '" + index + "' couldn't be loaded because it has not been added to the build settings.");
		}

		/// <summary>
		/// Only logs "OpenURL" with the address, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Host.Print("OpenURL " + url); }

		/// <summary>
		/// Only logs and sets Host.quit for tests to read, unlike Unity, which closes the running
		/// player.
		/// </summary>
		public static void Quit()
		{
			Host.Print("Application.Quit");
			Host.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live only in this in-memory dictionary and are never stored, unlike Unity's
		/// PlayerPrefs, which keep values on the device between runs.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public enum KeyCode { M = 109 }

	public static class Input
	{
		// Keys the host pressed for this frame.
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
