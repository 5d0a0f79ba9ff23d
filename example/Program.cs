// The start: builds the scenes, then reads one command a line from standard input, each running frames at 60 a second.
using System;
using System.Globalization;
using UnityEngine;

static class Program {

	const string usage = "usage: tap X Y | drag X1 Y1 X2 Y2 | key NAME | wait S | screen | quit (pixels from the top-left of 800 x 480)";

	static void Main () {
		Host.echo = Console.Out;
		Scenes.Start();
		Host.LoadPrefs("prefs.txt");
		// At 60 frames a second, 0.1 s is six frames. The menu scene that Scenes.Start asked for
		// loads at the end of the first frame and starts in the next, all before the first command
		// is read.
		Host.Run(0.1f);
		Console.WriteLine(usage);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			// A blank line leaves no words, so word[0] throws and the usage is printed.
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				switch (word[0]) {
					case "tap": Host.Tap(Number(word[1]), Number(word[2])); break;
					case "drag": Host.Drag(Number(word[1]), Number(word[2]), Number(word[3]), Number(word[4])); break;
					case "key": Host.Key(word[1]); break;
					case "wait": Host.Run(Number(word[1])); break;
					case "screen": Host.drawn.ForEach(Console.WriteLine); break;
					case "quit": Host.quit = true; break;
					default: Console.WriteLine(usage); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine(usage);
			}
		}
		// Writes the prefs to prefs.txt, the file LoadPrefs named, once input ends or quit is set.
		PlayerPrefs.Save();
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
