// Starts the game as the Unity player does: it loads the first scene, then reads commands from
// standard input, one a line, and prints the screen after each:
//   tap X Y    a tap at screen point X, Y (origin at the top left of the 1024 x 768 screen)
//   key Escape the Android back key
//   wait S     S seconds of frames at 30 frames a second
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const float FrameTime = 1f / 30;
	static int engineSeen, heyzapSeen, googleSeen;

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("mainmenu");
		Frames(1);
		Print();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y, seconds;
			KeyCode key;
			if (words.Length == 3 && words[0] == "tap" && Number(words[1], out x) && Number(words[2], out y))
			{
				Host.Tap(x, y);
				Frames(2);
			}
			else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key))
			{
				Host.Press(key);
				Frames(2);
			}
			else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out seconds))
			{
				Frames((int)Math.Round(seconds * 30));
			}
			else
			{
				Console.WriteLine("commands: tap X Y, key Escape, wait S");
				continue;
			}
			Print();
		}
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Host.quit; i++) Host.Frame(FrameTime);
	}

	static void Print()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (Drawn drawn in Host.screen) Console.WriteLine("  " + drawn);
		Camera camera = Camera.main;
		int blood = 0;
		foreach (GameObject body in Host.objects)
		{
			if (body.name == "Blood(Clone)") blood++;
			BoxCollider box = (BoxCollider)body.transform.GetComponent(typeof(BoxCollider));
			if (box == null || camera == null) continue;
			Vector3 point = camera.WorldToScreenPoint(body.transform.position);
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  bird {0} at ({1:0}, {2:0}) plays {3}, {4}", body.name,
				point.x, Screen.height - point.y, body.transform.animation.playing, box.enabled ? "can be hit" : "cannot be hit"));
		}
		if (blood > 0) Console.WriteLine("  blood " + blood);
		Asked(Host.asked, ref engineSeen);
		Asked(HeyzapAds.asked, ref heyzapSeen);
		Asked(GoogleMobileAdsDemoScript.asked, ref googleSeen);
		if (Host.quit) Console.WriteLine("the game quit");
	}

	static void Asked(System.Collections.Generic.List<string> asked, ref int seen)
	{
		for (; seen < asked.Count; seen++) Console.WriteLine("  asked: " + asked[seen]);
	}
}
