// The game's tests, driven through the example's scenes with its typed lines.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor captures console output, resets
/// the shared statics and loads scene 0 again. Parallel runs are off because these statics are
/// shared by all tests.
/// </summary>
public class GameTests {
	readonly StringWriter output = new StringWriter();

	public GameTests () {
		Console.SetOut(output);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		PlayerPrefs.SetInt("nextLevel", 0);
		Program.Start();
	}

	// What the lines printed.
	string Play (params string[] lines) {
		// Measures the output before playing, so only the text these lines printed is returned.
		int before = output.ToString().Length;
		foreach (var line in lines) Program.Run(line);
		return output.ToString().Substring(before);
	}

	static GameObject Find (string name) { return Engine.objects.First(o => o.name == name); }
	static bool Shown (string name) { return Find(name).activeInHierarchy; }

	/// <summary>
	/// Sixteen seconds take the splash to the menu. The single frame after the level click is
	/// enough for the game scene to be built.
	/// </summary>
	void Level (string car, int level) { Play("wait 16", "click paly", "click " + car, "click level" + level); }

	[Fact]
	public void SplashSwapsNativeAdsThenLoadsMenuWithInterstitial () {
		Assert.Contains("AdsManager: DestroyNativeSmallTopLeft", output.ToString());
		Assert.Contains("AdsManager: ShownativeaddLargeTopRight", output.ToString());
		// The switch to the menu falls after 14 seconds of frames and by 15.
		Assert.DoesNotContain("AdsManager: ShowInterstitial", Play("wait 14"));
		Assert.Equal("LoadScr", Engine.objects[0].name);
		Assert.Contains("AdsManager: ShowInterstitial", Play("wait 1"));
		Assert.Equal("MainMenu", Engine.objects[0].name);
	}

	[Theory]
	[InlineData(10, true, true)]
	[InlineData(11, false, true)]
	[InlineData(13, false, false)]
	public void MenuStartShowsMainPanelClearsCarAndFreesCarsByProgress (int progress, bool car2Locked, bool car3Locked) {
		PlayerPrefs.SetInt("nextLevel", progress);
		// Set first, so the test can see the menu clear it.
		MainMenu.car3 = true;
		var said = Play("wait 16");
		Assert.True(Shown("main panel"));
		Assert.False(Shown("loading panel"));
		Assert.False(MainMenu.car3);
		Assert.Equal(car2Locked, Find("Car2_L").activeSelf);
		Assert.Equal(car3Locked, Find("Car3_L").activeSelf);
		Assert.Contains("AdsManager: DestroyNativeLargeTopRight", said);
		Assert.Contains("AdsManager: ShownativeaddsmallTopLeft", said);
	}

	[Fact]
	public void MenuNavigationKeepsTheChosenCar () {
		Play("wait 16", "click paly");
		Assert.True(Shown("car panel"));
		Play("click selectCar2");
		Assert.True(MainMenu.car2 && !MainMenu.car1 && !MainMenu.car3);
		Assert.True(Shown("level panel"));
		Play("click BackFromLevelSelection");
		Assert.True(Shown("car panel"));
		Assert.Contains("AdsManager: ShowAppLovin", Play("click BackFromCarSelection"));
		Assert.True(Shown("main panel"));
		Assert.False(Shown("car panel"));
	}

	[Fact]
	public void SoundButtonsMuteAndUnmute () {
		// Set to 1 first, so the change to 0 is seen.
		LevelSelection.mySound = 1;
		Play("wait 16", "click SoundOn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, LevelSelection.mySound);
		Assert.True(Shown("SoundOff") && !Shown("SoundOn"));
		// The click sound still plays, but at volume 0.
		Assert.Contains("Play buttonClick at volume 0", Play("click paly"));
		Play("click BackFromCarSelection", "click SoundOff");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, LevelSelection.mySound);
		Assert.True(Shown("SoundOn") && !Shown("SoundOff"));
	}

	[Fact]
	public void EscapeOpensExitDialog () {
		// The key stays down for only the first of the four frames, so exactly one rewarded-video
		// line is expected.
		var said = Play("wait 16", "key Escape 1");
		Assert.Single(said.Split('\n'), line => line.Contains("AdsManager: ShowApLovinRewardedVideo"));
		Assert.True(Shown("exit panel"));
		Play("click exitNo");
		// exitNo leads back to the splash scene.
		Assert.Equal("LoadScr", Engine.objects[0].name);
		Play("wait 16", "key Escape", "click exitYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LinksOpenTheirAddresses () {
		var said = Play("wait 16", "click rateUs", "click OpenUrl https://example.org/game");
		Assert.Contains("Open URL https://play.google.com/store/apps/dev?id=0000000000000000000", said);
		Assert.Contains("Open URL https://example.org/game", said);
	}

	[Fact]
	public void LevelButtonStartsThatLevelWithTheChosenCar () {
		Level("selectCar3", 3);
		Assert.Equal(3, Canvas.levelNo);
		Assert.Equal("GUIController", Engine.objects[0].name);
		// Only the chosen level's entry is active.
		Assert.Equal(new[] { "Level 3" }, Find("Levels").GetComponent<LevelSelection>().levels.Where(l => l.activeSelf).Select(l => l.name));
		var level = Find("Level 3").GetComponent<CarSelection>();
		Assert.True(level.car3.activeSelf && !level.car1.activeSelf && !level.car2.activeSelf);
		// The level camera follows the chosen car.
		Assert.Same(level.car3.transform, level.obj.playerCar);
	}

	[Fact]
	public void SliderSetsOnlyTheCurrentLevelsCameraDistance () {
		Level("selectCar11", 2);
		Play("slide 4");
		var cemra = Find("camera slider").GetComponent<CemraController>();
		// Only the current level's camera moves. The others keep the starting distance of 10 set
		// in GameScene.
		Assert.Equal(4, cemra.L_C_2.distance);
		Assert.Equal(10, cemra.L_C_1.distance);
		Assert.Equal(10, cemra.L_C_3.distance);
	}

	[Fact]
	public void BrakeLightFollowsThePedal () {
		Level("selectCar2", 1);
		var light = Find("Level 1").GetComponent<CarSelection>().car2.transform.GetChild(0).gameObject;
		Play("click OnBreak");
		Assert.True(light.activeSelf);
		Play("click OffBreak");
		Assert.False(light.activeSelf);
	}

	[Fact]
	public void HittingAHurdleFailsTheLevel () {
		Level("selectCar11", 5);
		// Hitting the hurdle sets timeScale to 0, which also blocks any further hit command.
		Assert.Contains("AdsManager: ShowHeyzapAdmobUnityApplovinStartapp", Play("hit hardle"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("level failed panel"));
		Assert.False(Shown("level complete panel"));
	}

	[Theory]
	[InlineData(0, 4)]
	[InlineData(10, 10)]
	public void ParkingCompletesTheLevelAndNeverLowersProgress (int before, int after) {
		Level("selectCar11", 3);
		// Set after the level loads, so only the completion can change it.
		PlayerPrefs.SetInt("nextLevel", before);
		Play("hit parking");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("level complete panel"));
		Assert.Equal(after, PlayerPrefs.GetInt("nextLevel"));
	}

	[Fact]
	public void PauseAndResume () {
		Level("selectCar11", 1);
		Assert.Contains("AdsManager: ShowHeyzapAdmobUnityApplovinStartapp", Play("click pause"));
		Assert.Equal(0, Time.timeScale);
		// The pause button and driving controls hide while the pause panel shows.
		Assert.True(Shown("pause panel") && !Shown("pause") && !Shown("driving controls"));
		Play("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(!Shown("pause panel") && Shown("pause") && Shown("driving controls"));
	}

	[Fact]
	public void RestartReloadsTheLevelAndMenuGoesToSplash () {
		Level("selectCar2", 6);
		Play("hit hardle", "click Restart");
		// timeScale is static, so Restart has to undo the 0 left by the failure.
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("level failed panel"));
		Assert.True(Shown("Level 6"));
		// Menu from the pause panel goes to the splash scene, not the main menu.
		Play("click pause", "click Menu");
		Assert.Equal("LoadScr", Engine.objects[0].name);
	}

	[Fact]
	public void NextLevelShowsTheFollowingLevel () {
		Level("selectCar11", 3);
		Play("hit parking", "click NextLevel");
		Assert.Equal(4, Canvas.levelNo);
		Assert.True(Shown("Level 4") && !Shown("Level 3"));
		Assert.False(Shown("level complete panel"));
		// NextLevel also resumes time after the completion stopped it.
		Assert.Equal(1, Time.timeScale);
	}
}
