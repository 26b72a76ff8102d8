// Stand-in for the Unity engine: Time, Screen, Application, Resources, TextAsset, LayerMask, Debug and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static NetworkReachability? reachability;
		static string dataPath;

		public static string loadedLevelName { get; private set; } = "";
		/// <summary>
		/// Fixed to true in this stub, while Unity gives false in the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }

		/// <summary>
		/// Only records the name in this stub; Unity also loads the scene and destroys the current
		/// scene's objects.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation(() => loadedLevelName = name);
			Engine.loads.Add(op);
			return op;
		}
		/// <summary>
		/// Only logs in this stub, whereas Unity closes the player.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); }

		/// <summary>From the machine's network interfaces unless set (tests set it).</summary>
		public static NetworkReachability internetReachability
		{
			get
			{
				if (reachability.HasValue) return reachability.Value;
				bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
				return up ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			}
			set { reachability = value; }
		}

		/// <summary>A folder under the user's data folder unless set (tests set it).</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = dataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "RacingGame");
				Directory.CreateDirectory(path);
				return path;
			}
			set { dataPath = value; }
		}

		internal static void Reset() { loadedLevelName = ""; reachability = null; }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Registers an asset (the host's prefabs, made inactive); a registered GameObject leaves the scene and is not woken.</summary>
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject go)
			{
				go.asset = true;
				go.activeSelf = true;
				Unlist(go.transform);
			}
			assets[path] = asset;
		}

		static void Unlist(Transform t)
		{
			Engine.objects.Remove(t.gameObject);
			foreach (Transform child in t.children) Unlist(child);
		}

		/// <summary>A registered asset, else a text asset from the Resources folder beside the build (any extension).</summary>
		public static Object Load(string path)
		{
			if (assets.TryGetValue(path, out Object asset)) return asset;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
			return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}
		/// <summary>
		/// Finished at once in this stub without freeing anything, unlike Unity, which unloads
		/// unreferenced assets.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(null); op.Finish(); return op; }
	}

	public static class LayerMask
	{
		static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		/// <summary>Built-in layers, then the project's own layers from 8 on, in the order they are first named.</summary>
		public static int NameToLayer(string layerName)
		{
			// A name that is not yet a layer is added and gets the next index in this stub, unlike
			// Unity, which returns -1 for an undefined layer name.
			if (!layers.Contains(layerName)) layers.Add(layerName);
			return layers.IndexOf(layerName);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Engine.LogError(message + ""); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
