// The start: plays the Unity player's part for the game's scripts. It loads level 0 on a 960x640
// screen and reads commands from standard input, one a line:
//   click X Y    a click at that screen pixel (top-left origin), taken in the frame it runs
//   wait S       frames of 0.02 s for S seconds
//   show         the last frame's GUI, one control a line: kind, text, style, rect in screen pixels
//   load N       opens level N, as the editor opens a scene
//   enter A B    the object named B enters trigger A (exit A B: leaves it)
// It ends at the end of input or when the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Levels.Boot();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			try { Run(line); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) { Console.WriteLine("bad command: " + e.Message); }
		}
	}

	public static void Run(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (a.FirstOrDefault())
		{
			case "click":
				Player.click = new Vector2(Number(a[1]), Number(a[2]));
				Player.Frame(Levels.Step);
				break;
			case "wait":
				for (int i = (int)Math.Round(Number(a[1]) / Levels.Step); i > 0 && !Player.quit; i--) Player.Frame(Levels.Step);
				break;
			case "show":
				foreach (var d in Player.drawn) Console.WriteLine($"{d.kind} \"{d.text}\" {d.style} {d.rect}");
				break;
			case "load":
				int level = int.Parse(a[1]);
				Player.Load(Player.levels.ContainsKey(level) ? level : throw new ArgumentException("no level " + level));
				break;
			case "enter":
			case "exit":
				Player.Trigger(a[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find(a[1]), Find(a[2]).GetComponent<Collider>());
				break;
			case null:
				break;
			default:
				throw new ArgumentException(line);
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static GameObject Find(string name) =>
		Player.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object named " + name);
}
