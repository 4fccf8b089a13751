// Drives the game as the example does: the real scenes and scripts on the engine stand-in, fed
// frames, taps and keys. The engine keeps statics, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public const float FrameTime = 1f / 30;

	/// <summary>Launches the game afresh with these saved values and loads the scene.</summary>
	public static void Launch(string scene, params (string key, int value)[] saved)
	{
		Host.Reset();
		HeyzapAds.asked.Clear();
		GoogleMobileAdsDemoScript.asked.Clear();
		Scenes.Register();
		foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
		Application.LoadLevel(scene);
		Frames(1);
	}

	/// <summary>Launches a GamePlay scene holding the camera, the HUD, the blood and what birds makes.</summary>
	public static void Play(Action<GameObject, GameObject> birds)
	{
		Host.Reset();
		HeyzapAds.asked.Clear();
		GoogleMobileAdsDemoScript.asked.Clear();
		// A fresh launch: these statics start false, and only the eagles' Start resets them.
		eagleattack.eaglebird = eagleattack.eagledied = catchingpray.eaglebird = catchingpray.eagledied = false;
		Host.RegisterScene("GamePlay", () =>
		{
			GameObject camera = Scenes.Camera();
			Scenes.Script<GUI_Controller1>(new GameObject("GUI"));
			birds(camera, new GameObject("Blood"));
		});
		Application.LoadLevel("GamePlay");
		Frames(1);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Host.Frame(FrameTime);
	}

	public static void Run(float seconds)
	{
		Frames((int)Math.Round(seconds / FrameTime));
	}

	/// <summary>Taps a point of the screen, origin at the top left, as the example does.</summary>
	public static void Tap(float x, float y)
	{
		Host.Tap(x, y);
		Frames(2);
	}

	/// <summary>Taps the sky, where no bird is.</summary>
	public static void TapSky()
	{
		Tap(512, 5);
	}

	public static void Press(string button)
	{
		Drawn drawn = Host.screen.Single(d => d.kind == "button" && d.name == button);
		Tap(drawn.rect.x + drawn.rect.width / 2, drawn.rect.y + drawn.rect.height / 2);
	}

	public static bool Shows(string name)
	{
		return Host.screen.Any(d => d.name == name);
	}

	public static List<string> Labels()
	{
		return Host.screen.Where(d => d.kind == "label").Select(d => d.name.Trim('"')).ToList();
	}

	public static void Shoot(GameObject body)
	{
		Vector3 point = Camera.main.WorldToScreenPoint(body.transform.position);
		Host.Tap(point.x, Screen.height - point.y);
		Frames(1);
	}

	public static GameObject Find(string name)
	{
		return Host.objects.First(o => o.name == name);
	}

	public static string Clip(GameObject body)
	{
		return body.transform.animation.playing;
	}

	public static T Get<T>(object script, string field)
	{
		return (T)script.GetType().GetField(field).GetValue(script);
	}

	/// <summary>Adds a bird script as the example does, with a waypoint for each empty target.</summary>
	public static MonoBehaviour Add(GameObject body, Type type, GameObject camera, GameObject blood, Func<string, Vector3> place)
	{
		MonoBehaviour script = (MonoBehaviour)body.AddComponent(type.Name);
		Scenes.Wire(script, camera, blood);
		foreach (var field in type.GetFields())
		{
			if (field.FieldType == typeof(Transform) && field.GetValue(script) == null)
			{
				GameObject waypoint = new GameObject(body.name + " " + field.Name);
				waypoint.transform.position = place(field.Name);
				field.SetValue(script, waypoint.transform);
			}
		}
		return script;
	}
}
