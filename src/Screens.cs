/*
 * Logs the request, runs the hook for the named scene, then loads that scene with
 * Application.LoadLevel. Only the gameplay hook does work, zeroing Constant.score first. A null
 * name, or one matching none of the four scenes, is only logged.
 */
using UnityEngine;

public class Screens
{
	private static void Game_Over()
	{
	}

	private static void Game_Play_Scene()
	{
		Constant.score = 0;
	}

	private static void Main_Menu_Scene()
	{
	}

	public static void gotoScreen(string sceneName)
	{
		Constant.Log("gotoScreen " + sceneName);
		if (sceneName != null)
		{
			if (sceneName == Constant.scene.Game_Play_Scene)
			{
				Screens.Game_Play_Scene();
				Application.LoadLevel(Constant.scene.Game_Play_Scene);
				return;
			}
			if (sceneName == Constant.scene.Main_Menu_Scene)
			{
				Screens.Main_Menu_Scene();
				Application.LoadLevel(Constant.scene.Main_Menu_Scene);
				return;
			}
			if (sceneName == Constant.scene.Tutorial_Scene)
			{
				// The tutorial name loads the gameplay scene, not a scene of its own.
				Screens.Tutorial_Scene();
				Application.LoadLevel(Constant.scene.Game_Play_Scene);
				return;
			}
			if (sceneName == Constant.scene.Game_Over)
			{
				Screens.Game_Over();
				Application.LoadLevel(Constant.scene.Game_Over);
				return;
			}
		}
	}

	private static void Tutorial_Scene()
	{
	}
}
