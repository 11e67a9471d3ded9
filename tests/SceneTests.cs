/*
 * Drives the scene from Scene.Load with messages and Play calls, then checks saved prefs, static
 * flags and which objects are active. xUnit builds a new instance for each test, so every test
 * starts from the constructor's fresh save.
 */
using System;
using System.IO;
using System.Numerics;
using UnityEngine;
using Xunit;

// One class: the engine stand-in keeps static state, so these must not run in parallel.
public class SceneTests {

	/// <summary>
	/// Fog is switched on first so a test can see that Load's Start messages turn it off.
	/// </summary>
	public SceneTests () {
		RenderSettings.fog = true;
		Application.loadedLevelName = null;
		Scene.Load();
	}

	[Fact]
	public void HoverGuardSetsAndClearsMouseOverUI () {
		Scene.Send("OnPointerEnter");
		Assert.True(TrainController.mouseOverUI);
		Scene.Send("OnPointerUp");
		Assert.False(TrainController.mouseOverUI);
		Scene.Send("OnPointerEnter");
		Scene.Send("OnPointerExit");
		Assert.False(TrainController.mouseOverUI);
	}

	[Fact]
	public void LevelButtonsShowNumberSignalAndStars () {
		var (open, locked) = (Scene.Buttons[0], Scene.Buttons[1]);
		Assert.Equal(new [] { "1", "1", "2", "2" }, new [] { open.LevelText.text, open.LevelText2.text, locked.LevelText.text, locked.LevelText2.text });
		Assert.True(open.GreenSignal.activeSelf);
		Assert.Equal(2, Scene.Count(open.StarImages));
		Assert.False(locked.GreenSignal.activeSelf);
		Assert.Equal(0, Scene.Count(locked.StarImages));
	}

	[Fact]
	public void ActiveFlareTurnsADegreeAnUpdate () {
		// Five Update messages turn the open button's flare 5.0 degrees while forward stays on Z,
		// so the turn is about Z; the locked, inactive flare stays at 0.
		for (var i = 0; i < 5; i++) Scene.Send("Update");
		Assert.Equal(5, Scene.Turn(Scene.Buttons[0].FlareEffect));
		Assert.True(Vector3.Distance(Vector3.UnitZ, Scene.Buttons[0].FlareEffect.transform.forward) < 1e-5);
		Assert.Equal(0, Scene.Turn(Scene.Buttons[1].FlareEffect));
	}

	[Fact]
	public void LevelCompleteSavesRewardStarsAndUnlock () {
		// Played beforehand so the test can see that finishing a level leaves it stopped.
		Scene.Sound.Sources[1].Play();
		Scene.Play(1, 2, 120);
		Assert.Equal(75, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("StarsSaved")[0]);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(2, Scene.Count(Scene.Complete.Stars));
		Assert.Equal(": 120", Scene.Complete.XPText.text);
		Assert.Equal(": 75", Scene.Complete.RewardText.text);
		var music = Scene.Sound.Sources;
		Assert.Same(Scene.Sound.BGMusic[2], music[0].clip);
		Assert.True(music[0].isPlaying && !music[0].loop && !music[1].isPlaying);
		// With no music manager instance, Play is still expected to run and unlock level 3.
		BGSoundManager.instance = null;
		Scene.Play(2, 3, 0);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Theory]
	[InlineData(3, 100)]
	[InlineData(1, 50)]
	[InlineData(0, 33)]
	public void RewardScalesWithStars (int stars , int reward) {
		// The expected rewards are shares of Money[0] = 100 in Scene's table: all of it for 3
		// stars, 75 for 2, 50 for 1, 33 for none.
		Scene.Play(1, stars, 0);
		Assert.Equal(reward, PlayerPrefs.GetInt("TotalMoney"));
	}

	[Fact]
	public void ReplayKeepsBestStarsAndAddsRewardAgain () {
		// Money adds up over every ride, 100 + 200 + 50 = 350, while stars and unlocks keep their
		// best.
		Scene.Play(1, 3, 0);
		Scene.Play(2, 3, 0);
		Scene.Play(1, 1, 0);
		Assert.Equal(3, PlayerPrefsX.GetIntArray("StarsSaved")[0]);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(350, PlayerPrefs.GetInt("TotalMoney"));
	}

	[Fact]
	public void NavigationAndRatePromptOnceAtTenLevels () {
		Scene.Play(1, 3, 0);
		Scene.Send("NextLevel");
		Assert.Equal("TrainSelection", Application.loadedLevelName);
		// At ten unlocked levels the next press shows the rate panel instead of loading; the third
		// press no longer shows it.
		PlayerPrefs.SetInt("LevelsUnlocked", 10);
		Scene.Play(1, 3, 0);
		Application.loadedLevelName = null;
		Scene.Send("NextLevel");
		Assert.True(Scene.Complete.RatePanel.activeSelf);
		Assert.Null(Application.loadedLevelName);
		Scene.Send("CloseRate");
		Assert.False(Scene.Complete.RatePanel.activeSelf);
		Assert.Equal("TrainSelection", Application.loadedLevelName);
		Scene.Play(1, 3, 0);
		Application.loadedLevelName = null;
		Scene.Send("NextLevel");
		Assert.False(Scene.Complete.RatePanel.activeSelf);
		Assert.Equal("TrainSelection", Application.loadedLevelName);
		Scene.Send("GoHome");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void RateAndFreeGiftAddMoneyAndHide () {
		Scene.Play(1, 3, 0);
		// Shown by hand, as the prompt otherwise comes only through NextLevel; Rate adds 1000 to
		// the 100 reward, the free gift 500 more.
		Scene.Complete.RatePanel.SetActive(true);
		Scene.Send("Rate");
		Assert.False(Scene.Complete.RatePanel.activeSelf);
		Assert.Equal(1100, PlayerPrefs.GetInt("TotalMoney"));
		Scene.Send("CloseFreeGift");
		Assert.False(Scene.Complete.FreeGift.activeSelf);
		Assert.Equal(1600, PlayerPrefs.GetInt("TotalMoney"));
	}

	[Fact]
	public void ShowAdHandsTheScaledRewardToTheAdService () {
		Scene.Play(2, 2, 0);
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		Scene.Send("ShowAd");
		Console.SetOut(console);
		// 150 is 75 percent of Money[1] = 200, for two stars on level 2.
		Assert.Contains("AdManager.RunActions(LC, 2, 150)", output.ToString());
	}

	[Fact]
	public void WaterVolumesTurnFogOnAndOff () {
		// Load leaves fog off although the constructor set it on; Send reaches both water objects
		// at once.
		Assert.False(RenderSettings.fog);
		Scene.Send("OnTriggerStay");
		Assert.True(RenderSettings.fog);
		Scene.Send("OnTriggerExit");
		Assert.False(RenderSettings.fog);
	}
}
