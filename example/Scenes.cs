// The game's three scenes, in build order, made from the real components as the Unity editor would
// hold them. The scenes themselves are not in the repository; these are their plainest working form.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("mainmenu", () => Script<mainmenu>(new GameObject("Main Menu")));
		Host.RegisterScene("LevelSelection", () => Script<selectlevel>(new GameObject("Level Selection")));
		Host.RegisterScene("GamePlay", () =>
		{
			GameObject camera = Camera();
			Script<GUI_Controller1>(new GameObject("GUI"));
			GameObject blood = new GameObject("Blood");
			for (int i = 0; i < 8; i++)
			{
				Bird<idleSeagull_controller>("SEAGULL_" + (i + 1), new Vector3(-14 + 4 * i, 0, 30), camera, blood);
			}
		});
	}

	/// <summary>The player's camera at the origin, looking along +z, with the gun.</summary>
	public static GameObject Camera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Hit_Body>();
		return camera;
	}

	/// <summary>A screen script on its object, with an AudioSource for its sounds and blank art.</summary>
	public static T Script<T>(GameObject holder) where T : MonoBehaviour, new()
	{
		holder.AddComponent<AudioSource>();
		T script = holder.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
		}
		return script;
	}

	/// <summary>A bird that can be shot: its body, its script and the script's ties to the scene.</summary>
	public static T Bird<T>(string name, Vector3 position, GameObject camera, GameObject blood) where T : MonoBehaviour, new()
	{
		T bird = Body(name, position).AddComponent<T>();
		Wire(bird, camera, blood);
		return bird;
	}

	/// <summary>A bird's body: a 2-unit box collider and its animation.</summary>
	public static GameObject Body(string name, Vector3 position)
	{
		GameObject body = new GameObject(name);
		body.transform.position = position;
		body.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		body.AddComponent<Animation>();
		return body;
	}

	/// <summary>Sets the bird script's myTransform, player and blood, those it has, as the editor does.</summary>
	public static void Wire(MonoBehaviour bird, GameObject camera, GameObject blood)
	{
		foreach (FieldInfo field in bird.GetType().GetFields())
		{
			if (field.Name == "myTransform") field.SetValue(bird, bird.transform);
			if (field.Name == "player") field.SetValue(bird, camera.transform);
			if (field.Name == "blood") field.SetValue(bird, blood);
		}
	}
}
