using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh launch of the app, as the example starts it.</summary>
public abstract class GameTest
{
	protected StringWriter output = new StringWriter();

	protected GameTest()
	{
		Constant.score = 0;
		Constant.speed = 0;
		Constant.isPausedVar = Constant.gameInPauseState = Constant.isFirstTime = Constant.isLoginScreenShow = Constant.gamePlayerSpriteChanged = false;
		Constant.GAME_TIMESCALE = 1;
		PlayerPrefs.DeleteAll();
		Social.localUser.authenticated = false;
		Social.progress.Clear();
		Social.bestScores.Clear();
		Console.SetOut(output);
		Program.Start();
	}

	protected static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Assert.True(Program.Run(command), command);
	}

	protected static float CarX { get { return Scenes.player.transform.position.x; } }

	/// <summary>A new object with the component, run by the engine stand-in from the next frame.</summary>
	protected static T Put<T>() where T : Component, new()
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}
}
