// Stand-in for Unity's Time, Input, Screen, Application, Debug and SceneManagement, set and read by the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; private set; }
		// The clock is kept in double precision, as Unity keeps it, so that tiny scaled steps (a pause) still add up.
		internal static double exactTime, exactRealtime;
		public static float time { get { return (float)exactTime; } }
		public static float realtimeSinceStartup { get { return (float)exactRealtime; } }
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; private set; }

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			exactTime += deltaTime;
			exactRealtime += dt;
		}
		internal static void Reset()
		{
			deltaTime = unscaledDeltaTime = 0;
			exactTime = exactRealtime = 0;
			timeScale = 1;
			frameCount = 0;
		}
	}

	public enum KeyCode { Escape }

	// The host sets what is held for the next frame; a press or release shows for one frame, as in Unity.
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly HashSet<string> next = new HashSet<string>(), held = new HashSet<string>(), before = new HashSet<string>();

		public static void SetKey(string key, bool down) { if (down) next.Add(key); else next.Remove(key); }
		public static void SetMouseButton(int button, bool down) { SetKey("mouse " + button, down); }

		internal static void BeginFrame()
		{
			before.Clear(); before.UnionWith(held);
			held.Clear(); held.UnionWith(next);
		}
		internal static void Reset() { next.Clear(); held.Clear(); before.Clear(); mousePosition = Vector3.zero; }

		static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }
		public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return before.Contains("mouse " + button) && !held.Contains("mouse " + button); }
		public static bool anyKey { get { return held.Count > 0; } }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }
		static Screen() { Reset(); }
		internal static void Reset() { width = 1280; height = 720; }
		public static void SetResolution(int w, int h, bool full, int preferredRefreshRate)
		{
			width = w; height = h; fullScreen = full;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int targetFrameRate;
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested { get; private set; }

		internal static void Reset() { loadedLevelName = null; openedURLs.Clear(); quitRequested = false; }
		public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var operation = new AsyncOperation();
			Engine.RequestLoad(name, operation);
			return operation;
		}
		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Console.WriteLine("[Application] open " + url);
		}
		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("[Application] quit");
		}
	}

	// Unity's console: what is logged is kept (errors apart) and written to standard error.
	public static class Debug
	{
		public static readonly List<string> errors = new List<string>();
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message)
		{
			errors.Add(message + "");
			Console.Error.WriteLine("Error: " + message);
		}
		public static void LogException(Exception e) { LogError(e); }
	}
}

namespace UnityEngine.SceneManagement
{
	// The scripts import this namespace and call none of it; Application.LoadLevel does their scene loads.
	public static class SceneManager { }
}
