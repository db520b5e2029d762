// Starts the game at level 0 and reads typed commands; see the README.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const string usage = "commands: click X Y | hold X Y SECONDS | key Escape | wait SECONDS | load N | show | quit";

	public static void Main()
	{
		// Invariant culture makes the typed numbers and the shown "0.0" values use a dot, whatever
		// the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Console.WriteLine(usage);
		Host.Start();
		// Ends on quit, at end of input, or once the game sets Application.quitting, which
		// Host.Wait also checks between frames.
		for (string line; !Application.quitting && (line = Console.ReadLine()) != null; )
		{
			// RemoveEmptyEntries lets several spaces separate words, and each command checks its
			// word count, so extra words fall through to the usage line.
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float a, b, c;
			KeyCode key;
			if (w.Length == 0) continue;
			else if (w[0] == "quit" && w.Length == 1) break;
			else if (w[0] == "show" && w.Length == 1) Console.Write(Host.Show());
			else if (w[0] == "click" && w.Length == 3 && float.TryParse(w[1], out a) && float.TryParse(w[2], out b)) Host.Click(a, b);
			else if (w[0] == "hold" && w.Length == 4 && float.TryParse(w[1], out a) && float.TryParse(w[2], out b) && float.TryParse(w[3], out c) && c >= 0) Host.Hold(a, b, c);
			else if (w[0] == "key" && w.Length == 2 && Enum.TryParse(w[1], out key)) Host.Key(key);
			else if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], out a) && a >= 0) Host.Wait(a);
			else if (w[0] == "load" && w.Length == 2 && int.TryParse(w[1], out int level) && level >= 0 && level <= 3) Host.Load(level);
			else Console.WriteLine("? " + usage);
		}
		// Printed only when the game ended by itself, not after quit or end of input.
		if (Application.quitting) Console.WriteLine("the game has ended");
	}
}
