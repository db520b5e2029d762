// The host's part of the Unity player: loads the levels' scenes, runs frames and feeds them the input.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	// builds level 0 and plays until the title (level 1) is drawn
	public static void Start()
	{
		Engine.sceneLoader = level => { Console.WriteLine("-- level " + level); Scenes.Build(level); };
		Engine.Load(0);
		Engine.Frame();
		Engine.Frame();
	}

	static void Aim(float x, float y) { Input.mousePosition = new Vector3(x, Screen.height - y, 0); }

	// a click at pixels from the top-left, then a frame that draws what it led to
	public static void Click(float x, float y)
	{
		Aim(x, y);
		Input.mouseDown = Input.mouseHeld = true;
		Engine.Frame();
		Input.mouseHeld = false;
		Engine.Frame();
	}

	// the button held there: the player fires
	public static void Hold(float x, float y, float seconds)
	{
		Aim(x, y);
		Input.mouseDown = Input.mouseHeld = true;
		Wait(seconds);
		Input.mouseHeld = false;
	}

	public static void Key(KeyCode key)
	{
		Input.keysDown.Add(key);
		Engine.Frame();
		Engine.Frame();
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Engine.frameTime)) && !Application.quitting; i++) Engine.Frame();
	}

	public static void Load(int level)
	{
		Engine.Load(level);
		Engine.Frame();
	}

	// what the last frame drew, and the scene's objects with their children
	public static string Show()
	{
		StringBuilder s = new StringBuilder("level " + Application.loadedLevel + ", " + Time.time.ToString("0.0") + " s\n");
		foreach (string d in GUI.drawn) s.Append("  " + d + "\n");
		foreach (GameObject g in Engine.Scene().Where(g => g.transform.parent == null)) Tree(s, g.transform, "  ");
		return s.ToString();
	}

	static void Tree(StringBuilder s, Transform t, string indent)
	{
		s.Append(indent + t.name + " (" + t.position.x.ToString("0.0") + ", " + t.position.y.ToString("0.0") + ")\n");
		for (int i = 0; i < t.GetChildCount(); i++) Tree(s, t.GetChild(i), indent + "  ");
	}
}
