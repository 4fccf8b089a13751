/*
 * Loads the menu, level select and GamePlay scenes with saved PlayerPrefs and checks navigation,
 * the countdown, wins, failures, pausing, quitting and ad calls. Levels holds the level to play,
 * and completedLevels decides which levels are unlocked. A win raises completedLevels to the next
 * level, capped at 10, but never lowers it. Tests write the static GUI_Controller1.killed to reach
 * a level's target without shooting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensTests
{
	[Fact]
	public void MainMenuStartsAtLevelOneAndOpensTheHuntAndTheStorePages()
	{
		Game.Launch("mainmenu", ("Levels", 5));
		// The menu resets Levels to 1 whatever was saved.
		Assert.Equal(1, PlayerPrefs.GetInt("Levels"));
		Game.Press("more");
		Game.Press("share");
		Assert.Equal("mainmenu", Application.loadedLevelName);
		// more and share each open a store page while the menu stays loaded.
		Assert.Equal(2, Host.asked.Count(a => a.StartsWith("url https://play.google.com/store/apps/")));
		Game.Press("hunt");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectPlaysLevelOneAndTheUnlockedLevelsOnly()
	{
		Game.Launch("LevelSelection", ("completedLevels", 3));
		Assert.Equal(new[] { "back", "level1", "level2", "level3" }, Host.screen.Where(d => d.kind == "button" && d.name != "levellock").Select(d => d.name));
		// Three unlocked levels plus seven locks make ten level slots.
		Assert.Equal(7, Host.screen.Count(d => d.name == "levellock"));
		// A tap at this fixed point must load nothing.
		Game.Tap(592 + 77, 254 + 82);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Game.Press("level3");
		Assert.Equal(3, PlayerPrefs.GetInt("Levels"));
		Assert.Equal("GamePlay", Application.loadedLevelName);

		// With nothing saved, level1 still plays.
		Game.Launch("LevelSelection");
		Game.Press("level1");
		Assert.Equal(1, PlayerPrefs.GetInt("Levels"));
		Assert.Equal("GamePlay", Application.loadedLevelName);

		Game.Launch("LevelSelection");
		Game.Press("back");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void TheIntroShowsUntilTheFirstTapThenTheCountdownRunsOutOnTheFailedScreen()
	{
		Game.Launch("GamePlay", ("Levels", 2));
		Game.Run(3);
		Assert.True(Game.Shows("level2popup"));
		// The intro popup stays up past three seconds and hides the pause button until the first
		// tap.
		Assert.False(Game.Shows("pause1"));
		Game.TapSky();
		Assert.False(Game.Shows("level2popup"));
		Assert.Equal(new[] { "15", "0 / 3" }, Game.Labels());
		Game.Run(5);
		Assert.Equal("10", Game.Labels()[0]);
		Assert.False(Game.Shows("failedtext"));
		Game.Run(10.1f);
		Assert.True(Game.Shows("failedtext"));
		Assert.Equal(new[] { "retrystyle", "menustyle" }, Host.screen.Where(d => d.kind == "button").Select(d => d.name));
		Game.Press("menustyle");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void AShotKillsTheBirdItHitsAndAlarmsTheOthers()
	{
		Game.Launch("GamePlay", ("Levels", 1));
		Game.TapSky();
		// The first tap only closes the intro; dir turns true on the second.
		Assert.False(GUI_Controller1.dir);
		Game.TapSky();
		Assert.True(GUI_Controller1.dir);
		Assert.Equal(0, GUI_Controller1.killed);
		GameObject bird = Game.Find("SEAGULL_3");
		Game.Shoot(bird);
		Game.Frames(2);
		Assert.Equal(1, GUI_Controller1.killed);
		Assert.Equal("groundedDeath", Game.Clip(bird));
		// The shot kills SEAGULL_3, spawns one blood clone and alarms SEAGULL_4 into idle3.
		Assert.Equal("idle3", Game.Clip(Game.Find("SEAGULL_4")));
		Assert.Single(Host.objects, o => o.name == "Blood(Clone)");
		Assert.Equal("1 / 2", Game.Labels()[1]);
	}

	[Fact]
	public void ReachingTheCountWinsThreeSecondsLaterAndSavesTheProgress()
	{
		Game.Launch("GamePlay", ("Levels", 1));
		Game.TapSky();
		Game.Shoot(Game.Find("SEAGULL_1"));
		Game.Shoot(Game.Find("SEAGULL_2"));
		// Two kills meet level one's target, and the completed screen waits three seconds: it is
		// absent at 2.7 and shown by 3.2.
		Game.Run(2.7f);
		Assert.False(Game.Shows("completedtext"));
		Game.Run(0.5f);
		Assert.True(Game.Shows("completedtext"));
		Assert.Equal(2, PlayerPrefs.GetInt("completedLevels"));
		// Both the levels and Levels keys are asserted as they stand, since the two differ in
		// case.
		Assert.Equal(3, PlayerPrefs.GetInt("levels"));
		Game.Run(1);
		// The Google interstitial is shown once within a second of the win.
		Assert.Single(GoogleMobileAdsDemoScript.asked, a => a == "google interstitial shown");

		// With completedLevels already 5, a repeat win on level one must leave it at 5.
		PlayerPrefs.SetInt("completedLevels", 5);
		Game.Press("retrystyle");
		Assert.True(Game.Shows("levelpopup"));
		Game.TapSky();
		Assert.Equal("idle3", Game.Clip(Game.Find("SEAGULL_2")));
		Game.Shoot(Game.Find("SEAGULL_1"));
		Game.Shoot(Game.Find("SEAGULL_2"));
		Game.Run(3.5f);
		Assert.True(Game.Shows("completedtext"));
		Assert.Equal(5, PlayerPrefs.GetInt("completedLevels"));
		Game.Press("nextstyle");
		Assert.Equal(2, PlayerPrefs.GetInt("Levels"));
		Assert.True(Game.Shows("level2popup"));
	}

	/// <summary>
	/// Each row gives the level, its kill target, flags for statics set after launch, and the end:
	/// won, lost, or on for neither. For example, level 4 wins unless "seagulls flew", and level 9
	/// wins only with "eagle fire".
	/// </summary>
	[Theory]
	[InlineData(1, 2, "", "won")]
	[InlineData(2, 3, "", "won")]
	[InlineData(3, 4, "", "won")]
	[InlineData(4, 3, "", "won")]
	[InlineData(4, 3, "seagulls flew", "lost")]
	[InlineData(5, 3, "", "on")]
	[InlineData(5, 3, "seagull hit", "won")]
	[InlineData(6, 4, "", "lost")]
	[InlineData(6, 4, "pigeon idle", "won")]
	[InlineData(6, 4, "pigeon idle late", "won")]
	[InlineData(7, 5, "", "won")]
	[InlineData(8, 2, "", "won")]
	[InlineData(9, 3, "", "on")]
	[InlineData(9, 3, "eagle fire", "won")]
	[InlineData(10, 8, "eagle fire", "won")]
	public void EachLevelEndsOnItsOwnRule(int level, int count, string flags, string end)
	{
		Game.Launch("GamePlay", ("Levels", level), ("completedLevels", level));
		Seagull_Script.flying = Seagull_flying.waited = flags == "seagulls flew";
		seagulltwopoints.hit = flags == "seagull hit";
		pigeonidlescript.idle1 = flags.StartsWith("pigeon idle");
		pigeonidlescript.idle2 = false;
		attackScript.fire = flags == "eagle fire";
		Game.TapSky();
		Assert.Equal(count + "", Game.Labels()[1].Split(" / ")[1]);
		// One kill short for 4 seconds, or 13 for "pigeon idle late", ends nothing. Then the
		// target is reached and 105 frames, 3.5 seconds, run.
		GUI_Controller1.killed = count - 1;
		Game.Run(flags.EndsWith("late") ? 13 : 4);
		Assert.False(Game.Shows("completedtext") || Game.Shows("failedtext"));
		GUI_Controller1.killed = count;
		// A win holds the countdown, so one made in the last 3 seconds never shows the failed screen.
		for (int frame = 0; frame < 105; frame++)
		{
			Game.Frames(1);
			Assert.False(end == "won" && Game.Shows("failedtext"));
		}
		Assert.Equal(end == "won", Game.Shows("completedtext"));
		Assert.Equal(end == "lost", Game.Shows("failedtext"));
		if (end != "won") return;
		// Level 10 is the cap, so both keys stay 10 there.
		Assert.Equal(level < 10 ? level + 1 : level, PlayerPrefs.GetInt("completedLevels"));
		Game.Press("nextstyle");
		Assert.Equal(level < 10 ? level + 1 : 10, PlayerPrefs.GetInt("Levels"));
	}

	[Fact]
	public void PauseHoldsTheCountdownAndTheWinUntilResumeRetryOrMenu()
	{
		Game.Launch("GamePlay", ("Levels", 1));
		Game.TapSky();
		Game.Run(2);
		Game.Press("pause1");
		Assert.True(Game.Shows("pausedtext"));
		// Pause sets timeScale to 0, so two running seconds then five paused ones leave 13.
		Assert.Equal(0, Time.timeScale);
		Game.Run(5);
		Game.Press("resumestyle");
		Assert.False(Game.Shows("pausedtext"));
		Assert.Equal("13", Game.Labels()[0]);

		// A win pending at the pause completes three seconds after resume.
		GUI_Controller1.killed = 2;
		Game.Frames(1);
		Game.Press("pause1");
		Game.Run(5);
		Assert.False(Game.Shows("completedtext"));
		Game.Press("resumestyle");
		Game.Run(3);
		Assert.True(Game.Shows("completedtext"));

		Game.Press("retrystyle");
		Game.TapSky();
		Game.Press("pause1");
		Game.Press("retrystyle");
		// Retry and menu from the pause must restore timeScale to 1.
		Assert.Equal(1, Time.timeScale);
		Assert.True(Game.Shows("levelpopup"));
		Game.TapSky();
		Game.Press("pause1");
		Game.Press("menustyle");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeQuits()
	{
		Game.Launch("GamePlay", ("Levels", 1));
		Host.Press(KeyCode.Escape);
		Game.Frames(1);
		// Escape sets Host.quit and records quit in Host.asked.
		Assert.True(Host.quit);
		Assert.Contains("quit", Host.asked);
	}

	[Fact]
	public void EachLoadShowsOneGoogleInterstitialOnTheEndAndHeyzapOnThePause()
	{
		Game.Launch("GamePlay", ("Levels", 1));
		// Loading GamePlay starts Heyzap and requests one Google interstitial.
		Assert.Equal(new[] { "heyzap start YOUR_HEYZAP_PUBLISHER_ID" }, HeyzapAds.asked);
		Assert.Equal(new[] { "google interstitial requested" }, GoogleMobileAdsDemoScript.asked);
		Game.TapSky();
		Game.Run(17);
		Assert.True(Game.Shows("failedtext"));
		Assert.Equal(1, GoogleMobileAdsDemoScript.asked.Count(a => a == "google interstitial shown"));

		Game.Press("retrystyle");
		// Retry reloads, so both calls come again in lists that were not cleared.
		Assert.Equal(2, HeyzapAds.asked.Count(a => a.StartsWith("heyzap start")));
		Assert.Equal(2, GoogleMobileAdsDemoScript.asked.Count(a => a == "google interstitial requested"));
		Game.TapSky();
		Game.Press("pause1");
		Game.Press("resumestyle");
		Game.Press("pause1");
		// Two pauses with a resume between log three Heyzap interstitial entries, compared by
		// their third space-separated word.
		Assert.Equal(new[] { "\"default\"", "\"\"", "\"default\"" }, HeyzapAds.asked.Where(a => a.StartsWith("heyzap interstitial")).Select(a => a.Split(' ')[2]));
		Game.Press("resumestyle");
		Game.Run(17);
		Assert.True(Game.Shows("failedtext"));
		// The total of shown Google interstitials is still one after the second failed screen.
		Assert.Equal(1, GoogleMobileAdsDemoScript.asked.Count(a => a == "google interstitial shown"));
	}
}
