/*
 * Runs the older HUD scripts alone in a scene without birds and checks their countdown, pause,
 * failure and level unlocking. Launch adds the HUD through Scenes.Script, invoked by reflection
 * because the type is only known at run time.
 */
using System;
using UnityEngine;
using Xunit;

public class OldHudsTests
{
	static void Launch(Type hud, string scene = "GamePlay")
	{
		Host.Reset();
		Host.RegisterScene(scene, () => typeof(Scenes).GetMethod("Script").MakeGenericMethod(hud).Invoke(null, new object[] { new GameObject("GUI") }));
		Application.LoadLevel(scene);
		Game.Frames(1);
	}

	[Theory]
	[InlineData(typeof(guibackup))]
	[InlineData(typeof(newguiscript))]
	public void TheStartButtonBeginsTheCountdownThatPauseHolds(Type hud)
	{
		Launch(hud);
		Game.Run(2);
		Assert.True(Game.Shows("hintbg"));
		Game.Press("startstyle");
		// Three running seconds, then five paused ones, leave 12 of 15, so pause stops the count.
		Assert.Equal(new[] { "15", "0 / 4" }, Game.Labels());
		Game.Run(3);
		Game.Press("pause1");
		Assert.True(Game.Shows("pausedtext"));
		Game.Run(5);
		Game.Press("resumestyle");
		Assert.Equal("12", Game.Labels()[0]);
	}

	[Fact]
	public void NewGuiScriptFailsWhenItsCountdownReachesZero()
	{
		Launch(typeof(newguiscript));
		Game.Press("startstyle");
		Game.Run(14.5f);
		Assert.False(Game.Shows("failedtext"));
		Game.Run(0.6f);
		// At 14.5 seconds the count is still running; another 0.6 passes 15 and fails.
		Assert.True(Game.Shows("failedtext"));
	}

	[Theory]
	[InlineData(0, 2)]
	[InlineData(5, 5)]
	public void NewGuiScriptsLevelOneWinUnlocksLevelTwoAndKeepsLaterProgress(int completed, int stored)
	{
		Launch(typeof(newguiscript), "level1");
		PlayerPrefs.SetInt("completedLevels", completed);
		Game.Press("startstyle");
		newguiscript.killed = newguiscript.animal;
		Game.Run(3.5f);
		Assert.True(Game.Shows("completedtext"));
		// A win from 0 stores 2, but saved progress of 5 is kept rather than lowered.
		Assert.Equal(stored, PlayerPrefs.GetInt("completedLevels"));
	}
}
