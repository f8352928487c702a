using System.Collections.Generic;
using UnityEngine;

public class Screens
{
	private static Dictionary<string, int> fn;

	public Screens()
	{
	}

	private static void Game_Over()
	{
	}

	private static void Game_Play_Scene()
	{
		// Set before LoadLevel so the value is already in place when the scene starts.
		Constant.score = 0;
	}

	private static void Main_Menu_Scene()
	{
	}

	/// <summary>
	/// Null or unrecognised names are logged and then ignored, and no scene loads.
	/// </summary>
	public static void gotoScreen(string sceneName)
	{
		Constant.Log(string.Concat("gotoScreen ", sceneName));
		string str = sceneName;
		if (str != null)
		{
			if (str == "GamePlayScene")
			{
				Screens.Game_Play_Scene();
				Application.LoadLevel("GamePlayScene");
				return;
			}
			if (str == "MainMenu")
			{
				Screens.Main_Menu_Scene();
				Application.LoadLevel("MainMenu");
				return;
			}
			if (str == "TutorialScene")
			{
				Screens.Tutorial_Scene();
				// The tutorial reuses GamePlayScene but skips the score reset.
				Application.LoadLevel("GamePlayScene");
				return;
			}
			if (str == "GameOver")
			{
				Screens.Game_Over();
				Application.LoadLevel("GameOver");
				return;
			}
		}
	}

	private static void Tutorial_Scene()
	{
	}
}
