using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: plays the part of the Unity player. It steps frames of 1/60 s from the commands
/// typed on standard input and prints the screen after each.
/// </summary>
public static class Program
{
	static readonly Dictionary<string, KeyCode> kKeys = new Dictionary<string, KeyCode>
	{
		{ "space", KeyCode.Space }, { "escape", KeyCode.Escape }, { "down", KeyCode.DownArrow }, { "right", KeyCode.RightArrow },
	};
	static string sScreen = "";

	public static int Main(string[] args)
	{
		string prefs = "PlayerPrefs.txt";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--screen")
			{
				string[] size = args[i + 1].Split('x');
				Screen.width = int.Parse(size[0]);
				Screen.height = int.Parse(size[1]);
			}
			else if (args[i] == "--prefs")
				prefs = args[i + 1];
		}
		Start(prefs);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string screen = Execute(line);
			if (screen == null)
				break;
			Console.Write(screen);
		}
		if (Engine.quit)
			Console.WriteLine("quit");
		return 0;
	}

	// Registers the scene table and loads level 0; prefs is the file that keeps PlayerPrefs, or null to keep them in memory.
	public static void Start(string prefs)
	{
		Engine.Reset();
		if (prefs != null)
			PlayerPrefs.Open(prefs);
		Scenes.Register();
		Engine.render = Render;
		Application.LoadLevel(0);
		Engine.Step();
	}

	// Runs one typed command and returns the screen print, or null for quit.
	public static string Execute(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		float x = 0, y = 0;
		KeyCode key;
		if (command == "quit" && words.Length == 1)
			return null;
		if ((command == "move" || command == "click") && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y))
		{
			Input.mousePosition = new Vector3(x, y, 0);
			if (command == "click")
				Input.Click();
			Frames(1);
		}
		else if (command == "press" && words.Length == 2 && kKeys.TryGetValue(words[1], out key))
		{
			Input.KeyDown(key);
			Frames(1);
			Input.KeyUp(key);
			Frames(1);
		}
		else if (command == "wait" && words.Length == 2 && Number(words[1], out x) && x >= 0)
			Frames((int)Math.Round(x * 60));
		else if (command == "background" && words.Length == 1)
		{
			Engine.Broadcast("OnApplicationPause", true);
			Frames(1);
			Engine.Broadcast("OnApplicationPause", false);
		}
		else
			return "unknown command: " + line + "\n";
		return Print();
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Step();
	}

	// The screen as the renderer draws it, taken by the engine each frame before a level load.
	static void Render()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("--- frame " + Engine.frame + " scene " + Engine.scene + " timescale " + N(Time.timeScale));
		GameObject runner = GameObject.Find("Runner");
		if (runner != null)
			s.AppendLine("runner " + N(runner.transform.position.x) + " " + N(runner.transform.position.y) + " " + (runner.animation.playing ?? "none"));
		Camera camera = Camera.main;
		if (camera != null)
			s.AppendLine("camera " + N(camera.transform.position.x) + " " + N(camera.transform.position.y) + " roll " + N(camera.transform.eulerAngles.z));
		foreach (GUITexture texture in Engine.FindAll<GUITexture>())
			if (texture.enabled && OnScreen(texture.GetScreenRect()))
				s.AppendLine("texture " + texture.name + " " + Pixels(texture.GetScreenRect()));
		foreach (GUIText text in Engine.FindAll<GUIText>())
		{
			Vector3 p = text.transform.position;
			if (text.enabled && p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1)
				s.AppendLine("text " + text.name + " \"" + text.text + "\"");
		}
		foreach (KeyValuePair<Rect, string> label in GUI.sLabels)
			s.AppendLine("label \"" + label.Value + "\"");
		foreach (KeyValuePair<Rect, Texture> drawn in GUI.sTextures)
			if (OnScreen(drawn.Key))
				s.AppendLine("drawtexture " + drawn.Value.name + " " + Pixels(drawn.Key));
		sScreen = s.ToString();
	}

	// The last frame drawn, with the sounds started and the device requests sent since the last print.
	static string Print()
	{
		StringBuilder s = new StringBuilder(sScreen);
		foreach (string clip in Engine.sounds)
			s.AppendLine("sound " + clip);
		foreach (string request in Platform.Device.requests)
			s.AppendLine("platform " + request);
		Engine.sounds.Clear();
		Platform.Device.requests.Clear();
		return s.ToString();
	}

	static bool OnScreen(Rect r)
	{
		return Math.Max(r.x, r.x + r.width) > 0 && Math.Min(r.x, r.x + r.width) < Screen.width
			&& Math.Max(r.y, r.y + r.height) > 0 && Math.Min(r.y, r.y + r.height) < Screen.height;
	}

	static string Pixels(Rect r)
	{
		return (int)Math.Round(r.x) + " " + (int)Math.Round(r.y) + " " + (int)Math.Round(r.width) + " " + (int)Math.Round(r.height);
	}

	static string N(float value)
	{
		return (Math.Round(value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
	}
}
