/*
 * Turns the game into a text log: Look snapshots every GameObject, Image, Text and AudioSource as
 * a description keyed by the object. Main steps one frame per input line, then compares that
 * frame's snapshot with the last one and prints objects that went and descriptions that are new or
 * changed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: loads Title, then runs one frame a line of input, the line naming the keys held in that
// frame, and prints what a player would see change.
public static class Program
{
	public static void Main()
	{
		Application.Play(Scenes.Build, "Title");
		System.Console.WriteLine("0: scene Title");
		var seen = Look();
		string line;
		for (int frame = 1; Application.isPlaying && (line = System.Console.ReadLine()) != null; frame++)
		{
			Application.Step(line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries).Select(System.Enum.Parse<KeyCode>).ToArray());
			var now = Look();
			// When every object from last frame now compares equal to null, a level load replaced
			// the scene, so only the new name is printed. The count check stops an empty snapshot
			// from passing All with no objects in it.
			if (seen.Count > 0 && seen.Keys.All(o => o == null))
				System.Console.WriteLine($"{frame}: scene {Application.loadedLevelName}");
			else
			{
				foreach (var o in seen.Keys.Where(o => o is GameObject && o == null))
					System.Console.WriteLine($"{frame}: {o.name} goes");
				// An object missing from the old snapshot and one whose description differs both
				// print, so a player moving from (1, 0) to (2, 0) prints its new place.
				foreach (var (o, state) in now.Where(s => !seen.TryGetValue(s.Key, out var was) || was != s.Value))
					System.Console.WriteLine($"{frame}: {state}");
			}
			seen = now;
		}
		if (!Application.isPlaying)
			System.Console.WriteLine("quit");
	}

	static Dictionary<Object, string> Look()
	{
		var state = new Dictionary<Object, string>();
		foreach (var g in Object.FindObjectsOfType<GameObject>())
			state[g] = g.tag == "Player" ? $"{g.name} at ({g.transform.position.x:0}, {g.transform.position.y:0})" : g.name + " appears";
		foreach (var image in Object.FindObjectsOfType<Image>())
			state[image] = image.name + (image.enabled ? " shown" : " hidden");
		foreach (var text in Object.FindObjectsOfType<Text>())
			state[text] = text.name + (text.enabled ? " says " + text.text : " hidden");
		foreach (var sound in Object.FindObjectsOfType<AudioSource>())
			state[sound] = $"sound {sound.clip.name} played {sound.plays}x";
		return state;
	}
}
