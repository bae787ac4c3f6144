// A stand-in for the Unity engine, not the engine: the frame loop, levels and keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName;
		public static bool isPlaying;
		static Action<string> builder;
		static string next;
		static int frame;
		static List<(int due, Action act)> timers = new List<(int, Action)>();

		// The host's start: build makes a scene by name, as a scene file would; level is loaded first.
		public static void Play(Action<string> build, string level)
		{
			builder = build;
			isPlaying = true;
			Input.Hold();
			Load(level);
		}

		public static void LoadLevel(string name)
		{
			next = name;
		}

		public static void Quit()
		{
			isPlaying = false;
		}

		// One frame of 0.02 s with these keys held: Start for new scripts, FixedUpdate, physics, Update,
		// then the calls and destroys that are due, then the level asked for.
		public static void Step(params KeyCode[] held)
		{
			Input.Hold(held);
			frame++;
			var scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			foreach (var script in scripts)
				script.Call("FixedUpdate");
			Physics2D.Simulate();
			foreach (var script in scripts)
				script.Call("Update");
			for (int i = 0; i < timers.Count; i++)
			{
				if (timers[i].due > frame)
					continue;
				var act = timers[i].act;
				timers.RemoveAt(i--);
				act();
			}
			if (next != null)
				Load(next);
		}

		internal static void After(float time, Action act)
		{
			timers.Add((frame + (int)Math.Round(time * 50), act));
		}

		static void Load(string level)
		{
			foreach (var g in GameObject.scene.ToArray())
				g.Remove();
			timers.Clear();
			next = null;
			loadedLevelName = level;
			builder(level);
		}
	}

	public static class Input
	{
		static KeyCode[] held = { }, last = { };

		internal static void Hold(params KeyCode[] keys)
		{
			last = held;
			held = keys;
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key);
	}

	public enum KeyCode { Space, Escape, UpArrow, RightArrow, D, X, Z, JoystickButton0, JoystickButton4, JoystickButton5, JoystickButton6, JoystickButton7 }
}
