/*
 * Plays each bird script alone in a GamePlay scene and checks the clip it shows and whether it
 * moves at rest, after a first sky tap, after a second, and after being shot. Game.Add gives every
 * empty Transform field a waypoint built from the field's name. That lets each test choose where
 * legs end: Far keeps them from finishing, while chosen points on the bird force leg changes. The
 * eagle tests read their static flags through reflection.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BirdsTests
{
	/// <summary>
	/// Clips under which a bird must travel more than 0.1 units in ten frames; under any other
	/// clip, null included, it must not.
	/// </summary>
	static readonly string[] Moving = { "fly", "glide", "swim", "walk", "flyNormal", "flyPrey" };

	/// <summary>Far waypoints, one for each of the script's targets, so no leg ends during the test.</summary>
	static Vector3 Far(string target)
	{
		// For field "target1": length 7 gives x = 7 * 7 - 60 = -11, the last character '1' gives y
		// = 1, and z is 70, forty units past the body at z 30.
		return new Vector3(target.Length * 7 - 60, target.Last() - '0', 70);
	}

	/// <summary>
	/// The script is captured inside the scene-building callback and returned once Game.Play has
	/// loaded the scene and run a frame.
	/// </summary>
	static MonoBehaviour Launch(Type script, string name)
	{
		MonoBehaviour bird = null;
		Game.Play((camera, blood) =>
		{
			GameObject body = Scenes.Body(name, new Vector3(0, 0, 30));
			bird = Game.Add(body, script, camera, blood, Far);
		});
		return bird;
	}

	/// <summary>
	/// Each row gives the clip at rest, after one tap, after the second tap and after the shot,
	/// then the kills the shot must add. A row with a name builds the body under that name instead
	/// of BIRD.
	/// </summary>
	[Theory]
	[InlineData(typeof(Seagull_Script), "idle1", "fly", "fly", "groundedDeath", 1)]
	[InlineData(typeof(Seagull_flying), "idle1", "idle1", "fly", "groundedDeath", 1)]
	[InlineData(typeof(seagulltwopoints), "idle1", "fly", "fly", "groundedDeath", 1)]
	[InlineData(typeof(idleSeagull_controller), "idle1", "idle3", "idle3", "groundedDeath", 1)]
	[InlineData(typeof(pigeonflyingcontroller), "idle1", "fly", "fly", "groundedDeath", 1)]
	[InlineData(typeof(pigeonglidingscript), "idle1", "fly", "fly", "groundedDeath", 1)]
	[InlineData(typeof(pigeonidlescript), "idle1", "idle3", "idle3", "groundedDeath", 1)]
	[InlineData(typeof(pigeonflyonfire), "idle2", "idle2", "fly", "groundedDeath", 1, "PIGEON_2.7")]
	[InlineData(typeof(pigeononfire), null, null, "fly", "groundedDeath", 1)]
	[InlineData(typeof(duckswimming), "idle1", "swim", "swim", "groundedDeath", 1)]
	[InlineData(typeof(duckwalkingswiming), "idle1", "walk", "walk", "groundedDeath", 1)]
	[InlineData(typeof(duckaspreys), "idle1", "swim", "swim", "groundedDeath", 1)]
	[InlineData(typeof(preyscript), "idle1", "swim", "swim", "groundedDeath", 1)]
	[InlineData(typeof(birdasprey), "swim", "swim", "swim", "groundedDeath", 1)]
	[InlineData(typeof(duck_flyaway), "idle1", "swim", "fly", "groundedDeath", 1)]
	[InlineData(typeof(duckflyingonfire), "idle1", "swim", "fly", "groundedDeath", 1)]
	[InlineData(typeof(swimandfly), "swim", "swim", "fly", "groundedDeath", 1)]
	[InlineData(typeof(idleDuck_Controller), "idle1", "idleWater3", "idleWater3", "groundedDeath", 1)]
	[InlineData(typeof(idleEagleScript), "idle3", "idle3", "idle3", "deathFloor", 0)]
	[InlineData(typeof(attackScript), "idleBranch1", "idleBranch3", "flyPrey", "deathFloor", 0)]
	[InlineData(typeof(boatmoving), null, null, null, null, 0)]
	[InlineData(typeof(menurotationscript), "flyNormal", "flyNormal", "flyNormal", null, 0, "EAGLE1")]
	public void EachBirdIdlesMovesTakesOffAndDiesAsItsScriptSays(Type script, string held, string playing, string alarmed, string death, int kills, string name = "BIRD")
	{
		Launch(script, name);
		GameObject bird = Game.Find(name);
		Vector3 start = bird.transform.position;
		Game.Frames(10);
		Assert.Equal(held, Game.Clip(bird));
		Assert.Equal(Moving.Contains(held), (bird.transform.position - start).magnitude > 0.1f);

		Game.TapSky();
		start = bird.transform.position;
		Game.Frames(10);
		Assert.Equal(playing, Game.Clip(bird));
		// boatmoving shows no clip yet must still move after the first tap.
		Assert.Equal(Moving.Contains(playing) || script == typeof(boatmoving), (bird.transform.position - start).magnitude > 0.1f);

		// The second tap is the alarm, and the clip has only five frames to change.
		Game.TapSky();
		Game.Frames(5);
		Assert.Equal(alarmed, Game.Clip(bird));

		Game.Shoot(bird);
		Game.Frames(3);
		// With death null, the clip must stay the alarmed one after the shot.
		Assert.Equal(death ?? alarmed, Game.Clip(bird));
		Assert.Equal(kills, GUI_Controller1.killed);
		Game.Frames(10);
		// Checked again ten frames later, so a kill counted twice or late fails.
		Assert.Equal(kills, GUI_Controller1.killed);
	}

	[Fact]
	public void SwimAndFlySwimsItsFourPointLoop()
	{
		// target1 to target4 form an 8-unit square: (0,0,30), (8,0,30), (8,0,38), (0,0,38), the
		// first on the duck itself. start fields go to z 80 and other fields to (0,0,30).
		Game.Play((camera, blood) => Game.Add(Scenes.Body("DUCK", new Vector3(0, 0, 30)), typeof(swimandfly), camera, blood,
			target => new Vector3(target == "target2" || target == "target3" ? 8 : 0, 0, target == "target3" || target == "target4" ? 38 : target.StartsWith("start") ? 80 : 30)));
		swimandfly duck = Game.Find("DUCK").transform.GetComponent<swimandfly>();
		Game.TapSky();
		string legs = "1";
		// Runs up to 1800 frames, 60 seconds at 30 a second. legs gains a digit each time number
		// changes, so "12341" means all four legs ran and the loop returned to the first.
		for (int i = 0; i < 30 * 60 && legs.Length < 5; i++)
		{
			Game.Frames(1);
			// number is a float cast to a digit; a value of 10 or more would index past the string
			// and throw.
			if (legs.Last() != "0123456789"[(int)duck.number]) legs += (int)duck.number;
		}
		Assert.Equal("12341", legs);
		Assert.Equal("swim", Game.Clip(Game.Find("DUCK")));
	}

	/// <summary>
	/// target fields whose digit is below leg sit on the duck's start, so those legs end at once.
	/// For example, leg 3 puts target1 and target2 at (0,0,30) and target3 far away. The alarm must
	/// then reset number to 1 and start the flight.
	/// </summary>
	[Theory]
	[InlineData(typeof(duck_flyaway), 3)]
	[InlineData(typeof(duck_flyaway), 4)]
	[InlineData(typeof(duckflyingonfire), 4)]
	[InlineData(typeof(swimandfly), 4)]
	public void ADuckAlarmedLateInItsSwimLoopFliesFromItsFirstLeg(Type script, int leg)
	{
		MonoBehaviour duck = null;
		Game.Play((camera, blood) => duck = Game.Add(Scenes.Body("DUCK", new Vector3(0, 0, 30)), script, camera, blood,
			target => target.StartsWith("target") && target.Last() - '0' < leg ? new Vector3(0, 0, 30) : Far(target)));
		GameObject body = Game.Find("DUCK");
		Game.TapSky();
		Game.Frames(10);
		Assert.Equal(leg, Game.Get<float>(duck, "number"));
		Game.TapSky();
		Vector3 from = body.transform.position;
		Game.Frames(10);
		Assert.Equal(1, Game.Get<float>(duck, "number"));
		Assert.Equal("fly", Game.Clip(body));
		Assert.True((body.transform.position - from).magnitude > 0.1f);
	}

	[Fact]
	public void TheDivingEagleEndsTheGameThreeSecondsAfterItReachesItsTarget()
	{
		Game.Play((camera, blood) => Game.Add(Scenes.Body("EAGLE", new Vector3(0, 5, 30)), typeof(attackScript), camera, blood, target => new Vector3(0, 5, 70)));
		GameObject eagle = Game.Find("EAGLE");
		// As in the table above, the second tap alarms the eagle into its dive.
		Game.TapSky();
		Game.TapSky();
		while (Game.Clip(eagle) != "catchPrey" && Time.time < 10) Game.Frames(1);
		// The wait above stops at 10 simulated seconds, so this fails instead of hanging.
		Assert.Equal("catchPrey", Game.Clip(eagle));
		float caught = Time.time;
		// 2.8 seconds is 84 frames, and the failed screen must not show yet.
		Game.Run(2.8f);
		Assert.False(Game.Shows("failedtext"));
		while (!Game.Shows("failedtext") && Time.time < 10) Game.Frames(1);
		Assert.InRange(Time.time - caught, 2.95f, 3.1f);
	}

	[Theory]
	[InlineData(typeof(eagleattack), typeof(duckaspreys), 3, true)]
	[InlineData(typeof(catchingpray), typeof(preyscript), 2, true)]
	[InlineData(typeof(catchingpray), typeof(preyscript), 2, false)]
	public void TheEagleCarriesItsPreyOffUnlessShotAndEndsTheGame(Type eagleScript, Type preyScript, int ducks, bool shot)
	{
		MonoBehaviour eagle = null;
		Game.Play((camera, blood) =>
		{
			GameObject[] prey = new GameObject[ducks];
			for (int i = 0; i < ducks; i++)
			{
				prey[i] = Scenes.Body("DUCK " + i, new Vector3(6 * i - 6, 0, 40));
				Vector3 at = prey[i].transform.position;
				// at is declared inside the loop, so each lambda keeps its own prey's position.
				// Only fdestination lies elsewhere, at (-30,-10,60).
				Game.Add(prey[i], preyScript, camera, blood, target => target == "fdestination" ? new Vector3(-30, -10, 60) : at);
				// Added disabled, so its updates do not run.
				Game.Add(prey[i], typeof(duckswimming), camera, blood, target => at).enabled = false;
			}
			eagle = Game.Add(Scenes.Body("EAGLE", new Vector3(0, 6, 30)), eagleScript, camera, blood, target => new Vector3(30, 20, 60));
			// Game.Add fills only single Transform fields, so this array is set by reflection.
			eagleScript.GetField("starttarget").SetValue(eagle, prey.Select(p => p.transform).ToArray());
		});
		// The null target works because the field is static.
		Func<string, bool> flag = name => (bool)eagleScript.GetField(name).GetValue(null);
		Game.TapSky();
		while (Game.Get<float>(eagle, "number") != 2 && Time.time < 20) Game.Frames(1);
		Assert.Equal(2, Game.Get<float>(eagle, "number"));
		float caught = Time.time;
		// Waypoints from Game.Add are also named after their body, so only objects with a
		// BoxCollider count as prey. The one nearest the eagle is the one it carries.
		GameObject duck = Host.objects.Where(o => o.name.StartsWith("DUCK") && o.transform.GetComponent<BoxCollider>() != null)
			.OrderBy(o => (o.transform.position - eagle.transform.position).magnitude).First();
		Vector3 from = duck.transform.position;
		Game.Frames(3);
		Assert.True(flag("eaglebird"));
		Assert.Equal("flyPrey", Game.Clip(eagle.gameObject));
		Assert.Equal("idle2", Game.Clip(duck));
		// Moving more than one unit in three frames shows the duck is carried.
		Assert.True((duck.transform.position - from).magnitude > 1);

		if (shot)
		{
			// Waits until a ray through the eagle's screen point hits the eagle first, so the shot
			// cannot land on a body in front.
			RaycastHit hit;
			while (!Physics.Raycast(Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(eagle.transform.position)), out hit) || hit.transform != eagle.transform) Game.Frames(1);
			Game.Shoot(eagle.gameObject);
			Game.Frames(2);
			Assert.True(flag("eagledied"));
			Assert.Equal("groundedDeath", Game.Clip(duck));
			Assert.False(duck.transform.GetComponent<BoxCollider>().enabled);
			// Shot within its two seconds, the eagle does not end the game.
			Game.Run(caught + 3 - Time.time);
			Assert.False(Game.Shows("failedtext"));
			// Opens the pause menu, which holds the retry button pressed below.
			Game.Press("pause1");
		}
		else
		{
			while (!Game.Shows("failedtext") && Time.time < 30) Game.Frames(1);
			Assert.InRange(Time.time - caught, 1.95f, 2.1f);
		}
		Game.Press("retrystyle");
		// Game.Play cleared these statics at launch, and they must be false again after the retry
		// reload.
		Assert.False(flag("eaglebird") || flag("eagledied"));
	}
}
