/*
 * Drives the game through scene changes and scripted "Play" steps, then checks saved prefs,
 * on-screen text, scene state and the captured output log. Tests set shared static values such as
 * the score and the speed before they act.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void BestScoreIsReplacedAndPostedOnlyWhenStrictlyGreater()
	{
		PlayerPrefs.SetInt(Constant.ScoreKey, 7);
		Constant.score = 7;
		Screens.gotoScreen(Constant.scene.Game_Over);
		Play("wait 2.1");
		// The stored best is not replaced, because a score of 7 is not strictly greater than the
		// saved 7.
		Assert.Equal(7, PlayerPrefs.GetInt(Constant.ScoreKey, 0));
		// The best score is shown padded to three characters.
		Assert.Equal("  7", Scenes.gameOver.bestScore.text);
		Play("leaderboard");
		Assert.DoesNotContain("Leaderboard", output.ToString());
	}

	[Fact]
	public void AdsShowFromTheSecondGameOverAndSignInHappensOnce()
	{
		Screens.gotoScreen(Constant.scene.Game_Over);
		Play("wait 0.1");
		// The first game over loads no ad.
		Assert.DoesNotContain("AppTracker load", output.ToString());
		Play("retry");
		Screens.gotoScreen(Constant.scene.Game_Over);
		Play("wait 0.1");
		Assert.Contains("AppTracker load: inapp", output.ToString());
		Assert.Contains("Upsight content requested: level_complete", output.ToString());
		// Two game overs still produce exactly one sign-in.
		Assert.Single(Regex.Matches(output.ToString(), "signed in"));
	}

	[Fact]
	public void UnknownSceneNamesLoadNothing()
	{
		HUD hud = Scenes.hud;
		// A null name and an unknown name must both leave the play scene and the same HUD instance
		// in place.
		Screens.gotoScreen(null);
		Screens.gotoScreen("Shop");
		Play("wait 0");
		Assert.Equal(Constant.scene.Game_Play_Scene, Application.loadedLevelName);
		Assert.Same(hud, Scenes.hud);
	}

	[Fact]
	public void TextCountsDownToTheExactValue()
	{
		TextMesh text = Put<TextMesh>();
		Constant.AnimateText(Scenes.hud, text, "", 10, 3, 1);
		Play("wait 0.5");
		// Halfway through the one-second count from 10 to 3, the shown value lies between 5 and 8.
		Assert.InRange(int.Parse(text.text), 5, 8);
		Play("wait 0.6");
		Assert.Equal("  3", text.text);
	}

	[Fact]
	public void RoadAndBackgroundWrap()
	{
		CustomMover road = Put<CustomMover>();
		road.transform.position = new Vector3(0, 790, 0);
		Constant.speed = 600;
		road.StartParallax();
		Play("wait 0");
		Assert.Equal(800, road.transform.position.y, 2);
		Play("wait 0");
		// One step puts the road at 800, and the next step wraps it to 10.
		Assert.Equal(10, road.transform.position.y, 2);

		ParallexHandler background = Put<ParallexHandler>();
		background.SPEED = 1.5f;
		Material material = background.gameObject.AddComponent<Renderer>().material;
		background.StartParallax();
		Play("wait 1");
		// One second at speed 1.5 gives -1.5, which appears here as -0.5 once its whole part is
		// dropped.
		Assert.Equal(-0.5, material.GetTextureOffset("_MainTex").y, 3);
	}
}
