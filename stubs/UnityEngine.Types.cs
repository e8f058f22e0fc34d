// Stand-in for the Unity engine: vectors, Color, Time, Debug, PlayerPrefs, Resources, AssetBundle, AudioSource (silent) and Camera.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2(0, 0); }
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public override string ToString()
		{
			return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")";
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			z = 0;
		}

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1, 1, 1); }
		}

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		public override string ToString()
		{
			return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}
	}

	// The frame clock: Host.Frame advances it by a fixed step.
	public static class Time
	{
		const float FrameStep = 0.02f;
		static float timeValue;
		static int frameCountValue;
		public static float timeScale = 1f;

		/// <summary>
		/// Unity takes deltaTime from the measured length of the last frame; this stub always gives
		/// 0.02 s times timeScale, so at scale 1 each Advance adds 0.02 to time, and at scale 0
		/// time stands still while frameCount still rises.
		/// </summary>
		public static float deltaTime
		{
			get { return FrameStep * timeScale; }
		}

		public static float time
		{
			get { return timeValue; }
		}

		public static int frameCount
		{
			get { return frameCountValue; }
		}

		internal static void Advance()
		{
			frameCountValue++;
			timeValue += deltaTime;
		}

		internal static void ResetClock()
		{
			timeValue = 0;
			frameCountValue = 0;
			timeScale = 1f;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Unity sends these calls to its own console and log with a severity and a stack trace;
		/// this stub only writes a line to standard output, with a text prefix for the last three.
		/// </summary>
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}
	}

	// Kept in memory only.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			if (values.TryGetValue(key, out v) && v is int)
			{
				return (int)v;
			}
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			if (values.TryGetValue(key, out v) && v is string)
			{
				return (string)v;
			}
			return defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			values.Remove(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
		}
	}

	// A prefab is a text file naming the GameObject's components, one type name a line.
	public static class Resources
	{
		internal static Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();
		static Dictionary<string, Type> types = new Dictionary<string, Type>();

		public static Object Load(string path)
		{
			GameObject prefab;
			if (!cache.TryGetValue(path, out prefab))
			{
				prefab = LoadPrefab(Path.Combine(Host.AssetRoot, "Resources", path + ".prefab"));
				if (prefab == null)
				{
					return null;
				}
				cache[path] = prefab;
			}
			return prefab;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			GameObject prefab = (GameObject)Load(path);
			if (prefab == null || systemTypeInstance.IsInstanceOfType(prefab))
			{
				return prefab;
			}
			return prefab.GetComponent(systemTypeInstance);
		}

		/// <summary>
		/// Unity returns an AsyncOperation and frees assets nothing references; this stub returns
		/// nothing and frees nothing, and the cache above keeps every loaded prefab.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		internal static GameObject LoadPrefab(string file)
		{
			if (!File.Exists(file))
			{
				return null;
			}
			GameObject go = new GameObject(Path.GetFileNameWithoutExtension(file), true, false);
			string[] lines = File.ReadAllLines(file);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (line.Length == 0 || line.StartsWith("#"))
				{
					continue;
				}
				Type t = FindType(line);
				if (t == null)
				{
					Debug.LogError("Prefab " + file + ": unknown component type " + line);
				}
				else if (t != typeof(Transform))
				{
					go.AddComponent(t);
				}
			}
			return go;
		}

		// A component type by simple name, in any loaded assembly.
		static Type FindType(string name)
		{
			Type found;
			if (types.TryGetValue(name, out found))
			{
				return found;
			}
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			for (int a = 0; a < assemblies.Length && found == null; a++)
			{
				Type[] all;
				try
				{
					all = assemblies[a].GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					all = e.Types;
				}
				for (int i = 0; i < all.Length; i++)
				{
					if (all[i] != null && all[i].Name == name && typeof(Component).IsAssignableFrom(all[i]) && !all[i].IsAbstract)
					{
						found = all[i];
						break;
					}
				}
			}
			if (found != null)
			{
				types[name] = found;
			}
			return found;
		}
	}

	public class AssetBundle : Object
	{
		public Object mainAsset;

		public static AssetBundle LoadFromFile(string path)
		{
			GameObject prefab = Resources.LoadPrefab(path);
			if (prefab == null)
			{
				return null;
			}
			AssetBundle bundle = new AssetBundle();
			bundle.name = prefab.name;
			bundle.mainAsset = prefab;
			return bundle;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
			{
				Destroy(mainAsset);
			}
			mainAsset = null;
			destroyed = true;
		}
	}

	// Plays nothing; it only keeps its state.
	public class AudioSource : Behaviour
	{
		bool playing;

		public bool isPlaying
		{
			get { return playing; }
		}

		public void Play()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public int cullingMask = -1;
	}
}
