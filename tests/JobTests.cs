using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, played as the example plays it.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void J1_TapOnTheTutorialStartsTheRun()
	{
		// Thirty frames in, the tutorial still shows and the car has not moved.
		Play("wait 0.5");
		Assert.True(Scenes.controller.tutorialView.activeSelf);
		Assert.Equal(0, CarX);
		Play("tap");
		// The tap that starts the run also plays the car-start sound on the object tagged
		// SoundsManager.
		Assert.True(GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<AudioSource>().isPlaying);
		Assert.False(Scenes.controller.tutorialView.activeSelf);
		// The tap's single frame of 1/60 s at 200 units a second puts the car at about 3.333,
		// checked to three decimals.
		Assert.Equal(200.0 / 60, CarX, 3);
		// Road speed is still 0 on the tap's frame and must reach 200 within the next 12 frames.
		Assert.Equal(0, Constant.speed);
		Play("wait 0.2");
		Assert.Equal(200, Constant.speed);
		Assert.True(Scenes.controller.parallax.transform.position.y > 0);
	}

	[Fact]
	public void J2_ControlsSteerTheCarButNotWhilePaused()
	{
		Play("tap", "wait 0.2");
		float x = CarX;
		Play("tap");
		Assert.True(CarX < x);
		x = CarX;
		Play("right");
		Assert.True(CarX > x);
		x = CarX;
		Play("left");
		Assert.True(CarX < x);
		// The "right" sent while paused must be ignored, so after unpausing the car keeps heading
		// left, as the last assertion checks.
		Play("pause", "right", "pause");
		x = CarX;
		Play("wait 0.1");
		Assert.True(CarX < x);
	}

	[Fact]
	public void J3_APropPassedWithRoomScores()
	{
		// A wide road means the edge never crashes the car, and a carWidth of 0 makes side < 0 &&
		// side > -0 always false, so every prop is dodged.
		Scenes.player.roadHalfWidth = 100000;
		Scenes.spawnManager.carWidth = 0;
		// The first prop, spawned one second in, climbs 800 at 200 a second and meets the car
		// about 5 s after the tap; the next is a second behind it, so 5.5 s gives exactly one
		// dodge.
		Play("tap", "wait 5.5");
		Assert.Equal(1, Constant.score);
		Assert.Equal("1", Scenes.hud.scoretxt.text);
		Assert.Equal(1, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY));
	}

	[Fact]
	public void J4_TheRoadsEdgeOrAPropCrashesTheCar()
	{
		// Starting at x 0 and driving right at 200 a second, the car passes roadHalfWidth 200 just
		// after 1 s, within the 1.1 s wait.
		Play("tap", "wait 1.1");
		Assert.Equal(Constant.scene.Game_Over, Application.loadedLevelName);
		Assert.Equal(1, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_CRASHED_KEY));

		// The relaunch keeps PlayerPrefs, so the second crash raises the counter to 2.
		Program.Start();
		Scenes.player.roadHalfWidth = 100000;
		// A huge carWidth makes the first prop that arrives crash the car, so no dodge is ever
		// counted.
		Scenes.spawnManager.carWidth = 1000000;
		Play("tap", "wait 5.5");
		Assert.Equal(Constant.scene.Game_Over, Application.loadedLevelName);
		Assert.Equal(2, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_CRASHED_KEY));
		Assert.Equal(0, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY));
	}

	[Fact]
	public void J5_PauseFreezesTheRunAndHomeOrBackLeave()
	{
		Play("tap", "wait 0.5", "pause");
		Assert.True(Scenes.hud.pausePanel.activeSelf);
		float x = CarX, road = Scenes.controller.parallax.transform.position.y;
		Play("wait 1");
		Assert.Equal(x, CarX);
		Assert.Equal(road, Scenes.controller.parallax.transform.position.y);
		Play("pause");
		Assert.False(Scenes.hud.pausePanel.activeSelf);
		// The unpausing command runs one frame, and in it the car moves again.
		Assert.True(CarX > x);
		Play("pause", "home");
		Assert.Equal(Constant.scene.Main_Menu_Scene, Application.loadedLevelName);
		Assert.False(Constant.gameInPauseState);

		Program.Start();
		Play("back");
		Assert.True(Scenes.hud.pausePanel.activeSelf);
		// The second back clears the pause at once but reaches MainMenu only after a delay: still
		// in GamePlayScene 25 frames later, in MainMenu by frame 37.
		Play("back", "wait 0.4");
		Assert.False(Constant.gameInPauseState);
		Assert.Equal(Constant.scene.Game_Play_Scene, Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal(Constant.scene.Main_Menu_Scene, Application.loadedLevelName);
	}

	[Fact]
	public void J6_GameOverSavesAndShowsTheScores()
	{
		PlayerPrefs.SetInt(Constant.ScoreKey, 3);
		PreferencesManager.setAchievementProgress(Constant.NO_OF_TIMES_CAR_CRASHED_KEY, 5);
		PreferencesManager.setAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY, 25);
		Constant.score = 10;
		Screens.gotoScreen(Constant.scene.Game_Over);
		// The new best is saved with a delay: still 3 after 54 frames (the first of which loads
		// the scene), 10 after 66.
		Play("wait 0.9");
		Assert.Equal(3, PlayerPrefs.GetInt(Constant.ScoreKey, 0));
		Play("wait 0.2");
		Assert.Equal(10, PlayerPrefs.GetInt(Constant.ScoreKey, 0));
		Play("wait 1");
		// Both texts carry two leading spaces before the number.
		Assert.Equal("  10", Scenes.gameOver.score.text);
		Assert.Equal("  10", Scenes.gameOver.bestScore.text);
		// Crash 5, dodge 25 and score 10 each reach only the lowest threshold of their table, so
		// exactly one id per table is reported.
		Assert.Equal(new[] { "YOUR_CRASH_5_ACHIEVEMENT_ID", "YOUR_DODGE_25_ACHIEVEMENT_ID", "YOUR_SCORE_10_ACHIEVEMENT_ID" }, Social.progress.Keys.OrderBy(id => id));
		Assert.Contains("signed in", output.ToString());
		Assert.DoesNotContain("Upsight", output.ToString());
		Play("leaderboard");
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 10", output.ToString());
		Play("retry");
		Assert.Equal(Constant.scene.Game_Play_Scene, Application.loadedLevelName);
		Assert.Equal(0, Constant.score);

		Screens.gotoScreen(Constant.scene.Game_Over);
		// "wait 0" still runs one frame, which builds GameOver before home or back is sent.
		Play("wait 0", "home");
		Assert.Equal(Constant.scene.Main_Menu_Scene, Application.loadedLevelName);
		Screens.gotoScreen(Constant.scene.Game_Over);
		Play("wait 0", "back");
		Assert.Equal(Constant.scene.Main_Menu_Scene, Application.loadedLevelName);
	}

	[Fact]
	public void J7_EachSceneNameLoadsItsScene()
	{
		Constant.score = 5;
		// The tutorial name loads GamePlayScene and keeps the score; one of the later loads in the
		// loop resets it to 0.
		Screens.gotoScreen(Constant.scene.Tutorial_Scene);
		Play("wait 0");
		Assert.Equal(Constant.scene.Game_Play_Scene, Application.loadedLevelName);
		Assert.Equal(5, Constant.score);
		foreach (string scene in new[] { Constant.scene.Main_Menu_Scene, Constant.scene.Game_Over, Constant.scene.Game_Play_Scene }) {
			Screens.gotoScreen(scene);
			Play("wait 0");
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.Equal(0, Constant.score);
	}

	[Fact]
	public void J8_BannerIsRequestedShownAndHidden()
	{
		// No banner was requested yet: the failure is swallowed.
		AdManager.showAdmob();
		AdManager.hideAdmob();
		// Initialisation itself requests the top banner and the Tapjoy connection.
		AdManager.InitializeAdsAnalytics();
		Assert.Contains("AdMob banner requested at the top", output.ToString());
		Assert.Contains("Tapjoy connect requested", output.ToString());
		AdManager.RequestBanner(true);
		Assert.Contains("AdMob banner shown", output.ToString());
		// The banner it replaces is destroyed.
		Assert.Contains("AdMob banner destroyed", output.ToString());
		AdManager.hideAdmob();
		Assert.Contains("AdMob banner hidden", output.ToString());
	}

	[Fact]
	public void J9_AFailedInterstitialFallsBackToADisplayAd()
	{
		output.GetStringBuilder().Clear();
		AdManager.RequestInterstitial();
		// The stub's cache load of "inapp" fails with cache true, hence "True" at the end; no
		// display ad is made for that failure.
		Assert.Contains("ModuleFailed - going to load Appfireworks:inapp,no ad network here,True", output.ToString());
		Assert.DoesNotContain("AdController", output.ToString());
		// Showing does a non-cache load, and its failure creates and loads the AdController
		// display ad.
		AdManager.ShowInterstitial();
		Assert.Contains("AppTracker load: inapp", output.ToString());
		Assert.Contains("AdController display ad created: YOUR_SECTION_ID", output.ToString());
		Assert.Contains("AdController ad loaded", output.ToString());
	}

	[Fact]
	public void J10_ContentRequestReachesTheUpsightManager()
	{
		// The object tagged UpsightManager exists only in the GameOver scene, so that scene is
		// loaded first.
		Screens.gotoScreen(Constant.scene.Game_Over);
		Play("wait 0");
		AdManager.ShowPHContent(AdManager.PH_GAMELAUNCH);
		Assert.Contains("Upsight content requested: game_launch", output.ToString());
	}

	[Fact]
	public void J11_RoadAndBackgroundScroll()
	{
		CustomMover road = Put<CustomMover>();
		Constant.speed = 60;
		Play("wait 0");
		// Before StartParallax one frame leaves the road unmoved; afterwards 60 frames at 60 a
		// second move it 60 up.
		Assert.Equal(0, road.transform.position.y);
		road.StartParallax();
		Play("wait 1");
		Assert.Equal(60, road.transform.position.y, 2);
		Constant.gameInPauseState = true;
		Play("wait 1");
		Assert.Equal(60, road.transform.position.y, 2);

		ParallexHandler background = Put<ParallexHandler>();
		Material material = background.gameObject.AddComponent<Renderer>().material;
		background.StartParallax();
		Play("wait 1");
		Assert.Equal(-0.5, material.GetTextureOffset("_MainTex").y, 3);
		// With the time scale at 0 the offset holds at -0.5 to within 0.05.
		Constant.GAME_TIMESCALE = 0;
		Play("wait 1");
		Assert.Equal(-0.5, material.GetTextureOffset("_MainTex").y, 1);
		Constant.GAME_TIMESCALE = 1;
		background.stopParallax();
		float before = material.GetTextureOffset("_MainTex").y;
		Play("wait 1");
		// After stopParallax the background still moves, but by less than in a full second of
		// scrolling, while stopMovement stops it at once.
		Assert.InRange(before - material.GetTextureOffset("_MainTex").y, 0.1, 0.49);
		background.stopMovement();
		before = material.GetTextureOffset("_MainTex").y;
		Play("wait 1");
		Assert.Equal(before, material.GetTextureOffset("_MainTex").y);
	}

	[Fact]
	public void J12_AnimationsMoveTurnAndPulse()
	{
		AnimatedCircle circle = Put<AnimatedCircle>();
		circle.time = 1;
		AnimatedMoveToPosition mover = Put<AnimatedMoveToPosition>();
		mover.positionTarget = new Vector3(10, 20, 0);
		mover.delay = 0.5f;
		mover.shouldResetOnDisable = true;
		RotateObject rotator = Put<RotateObject>();
		rotator.time = 1;
		rotator.setZ(rotator.gameObject, -30);
		ScaleUpDownAnimationDone pulse = Put<ScaleUpDownAnimationDone>();

		// Waits add up: the checks fall at 0.2, 0.6, 1.0, 1.7 and 2.0 s of game time.
		Play("wait 0.2");
		Assert.Equal(0.9, pulse.transform.localScale.y, 0.01);
		Play("wait 0.4");
		Assert.Equal(1.1, pulse.transform.localScale.y, 0.01);
		rotator.setSpeed(rotator.gameObject, 2);
		Play("wait 0.4");
		Assert.Equal(165, circle.transform.localPosition.x, 6.0);
		Assert.Equal(-1, circle.transform.localPosition.z, 0.1);
		Assert.Equal(-15, rotator.transform.localEulerAngles.z, 1.0);
		Play("wait 0.7");
		Assert.Equal(20, mover.transform.localPosition.y);
		Play("wait 0.3");
		Assert.Equal(0, circle.transform.localPosition.x, 6.0);
		// Turning the mover's object off sends OnDisable, and with shouldResetOnDisable set the
		// mover goes back to y 0.
		mover.gameObject.SetActive(false);
		Assert.Equal(0, mover.transform.localPosition.y);
	}

	[Fact]
	public void J13_PlayerLookChangesOnlyWithTheFlag()
	{
		Assert.Equal("player_car", Scenes.player.GetComponent<tk2dSprite>().spriteName);
		Constant.gamePlayerSpriteChanged = true;
		// The relaunch builds a new player while the flag is set, whose sprite name is "ch", any
		// 1s, then digits 1 to 4.
		Program.Start();
		Assert.Matches("^ch1*[1-4]*$", Scenes.player.GetComponent<tk2dSprite>().spriteName);
	}

	[Fact]
	public void J14_TextCountsUpToTheExactValue()
	{
		TextMesh text = Put<TextMesh>();
		// Counts from 0 to 250 over 1 s; Substring(7) skips "Score" and its two spaces, and
		// halfway through the number lies between 100 and 150.
		Constant.AnimateText(Scenes.hud, text, "Score", 0, 250, 1);
		Play("wait 0.5");
		Assert.InRange(int.Parse(text.text.Substring(7)), 100, 150);
		Play("wait 0.6");
		Assert.Equal("Score  250", text.text);
	}

	[Fact]
	public void J15_AchievementProgressIsKept()
	{
		// A key that was never saved reads as 0.
		Assert.Equal(0, PreferencesManager.getAchievementProgress("never_saved"));
		PreferencesManager.setAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY, 7);
		Assert.Equal(7, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY));
	}
}
