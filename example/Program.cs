// The host: plays the Unity engine's part for the game's scripts. It registers the game's scenes, loads scene 0
// and runs the commands read from standard input, one a line. What the engine does (levels loaded, sounds, URLs
// opened, quitting, the scripts' own prints) goes to standard output.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Frame();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			try { Execute(line); }
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException)
			{
				Console.WriteLine("cannot run \"" + line + "\": " + e.Message);
			}
		}
	}

	// click NAME: NGUI's click. send NAME METHOD: an NGUI or animation event. wait SECONDS: frames for that much
	// real time. aim NAME: the main camera faces NAME. show NAME: NAME's state. key KEY: a key pressed.
	public static void Execute(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		if (word[0] == "wait") { Host.Run(float.Parse(word[1], CultureInfo.InvariantCulture)); return; }
		if (word[0] == "key") { Host.PressKey(Enum.Parse<KeyCode>(word[1])); Host.Frame(); return; }
		GameObject target = word[0] == "show" ? Host.FindAny(word[1]) : GameObject.Find(word[1]);
		if (target == null) { Console.WriteLine(word[1] + " not found"); return; }
		switch (word[0])
		{
			case "click": target.SendMessage("OnClick"); Host.Frame(); break;
			case "send": target.SendMessage(word[2]); Host.Frame(); break;
			case "aim": Camera.main.transform.LookAt(target.transform.position); break;
			case "show": Console.WriteLine(Show(target)); break;
			default: Console.WriteLine("unknown command " + word[0]); break;
		}
	}

	static string Show(GameObject target)
	{
		string text = target.name + (target.activeInHierarchy ? " active" : " inactive") + " at " + target.transform.position;
		UILabel label = target.GetComponent<UILabel>();
		UISprite sprite = target.GetComponent<UISprite>();
		if (label != null) text += " text \"" + label.text + "\"";
		if (sprite != null) text += " fill " + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
		return text;
	}
}
