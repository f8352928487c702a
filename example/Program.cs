// The start: plays Unity's part for the game. It builds the scenes (Scenes), opens GamePlayScene, runs
// frames of 1/60 s of game time and turns each typed command into the tap, button or key it stands for.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public const float Frame = 1f / 60;

	public static void Main()
	{
		Start();
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line.Trim()) ? Status() : "not a command: " + line);
	}

	/// <summary>Launches the game on Android: GamePlayScene opens.</summary>
	public static void Start()
	{
		Application.platform = RuntimePlatform.Android;
		Host.buildScene = Scenes.Build;
		Screens.gotoScreen(Constant.scene.Game_Play_Scene);
		Host.RunFrame(Frame);
	}

	/// <summary>Does what the command stands for, then runs its frames; false for no command.</summary>
	public static bool Run(string command)
	{
		GameObject screen = Scenes.hud != null ? Scenes.hud.gameObject : Scenes.gameOver?.gameObject;
		float seconds = Frame;
		if (command == "tap" && Scenes.controller != null && Scenes.controller.tutorialView.activeSelf)
			Scenes.controller.startGame();
		else if (command == "tap")
			Scenes.controls?.MovePressed();
		else if (command == "left")
			Scenes.controls?.MoveLeftPressed();
		else if (command == "right")
			Scenes.controls?.MoveRightPressed();
		else if (command == "pause")
			Scenes.hud?.onPauseButtonPressed();
		else if (command == "home" || command == "retry" || command == "leaderboard")
			screen?.SendMessage(command == "home" ? "onHomePressed" : command == "retry" ? "onRetryPressed" : "onLeaderBoardPressed");
		else if (command == "back")
			Host.ReleaseKey(KeyCode.Escape);
		else if (!(command.StartsWith("wait ") && float.TryParse(command.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)))
			return false;
		for (int frame = 0; frame == 0 || frame < Math.Round(seconds / Frame); frame++)
			Host.RunFrame(Frame);
		return true;
	}

	/// <summary>One line of what the screen shows.</summary>
	public static string Status()
	{
		string status = Application.loadedLevelName;
		if (Scenes.hud != null)
			status += (Scenes.controller.tutorialView.activeSelf ? " | tutorial" : "") + (Scenes.hud.pausePanel.activeSelf ? " | paused" : "")
				+ " | score " + Scenes.hud.scoretxt.text + " | car x " + Scenes.player.transform.position.x.ToString("0", CultureInfo.InvariantCulture);
		if (Scenes.gameOver != null)
			status += " | score " + Scenes.gameOver.score.text + " | best " + Scenes.gameOver.bestScore.text;
		return status;
	}
}
