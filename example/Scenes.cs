// The game's scenes, built as Unity builds them from their scene files: the game's own classes with
// their public fields set as the scene sets them. The host builds each scene that Screens loads.
using UnityEngine;

public static class Scenes
{
	// What the example's commands and the tests reach in the scene that is open; null elsewhere.
	public static GameplayController controller;
	public static Controls controls;
	public static PlayerParent player;
	public static SpawnManager spawnManager;
	public static HUD hud;
	public static GameOverScreen gameOver;

	public static void Build(string name)
	{
		controller = null; controls = null; player = null; spawnManager = null; hud = null; gameOver = null;
		if (name == Constant.scene.Game_Play_Scene)
			GamePlay();
		else if (name == Constant.scene.Game_Over)
			GameOver();
		// MainMenu: its menu script is not part of this project, so the scene stays empty.
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void GamePlay()
	{
		controller = Add<GameplayController>("GameplayController");
		controller.gameObject.AddComponent<AudioSource>();
		controller.tutorialView = new GameObject("Tutorial");
		Add<AnimatedCircle>("TutorialCar");
		Add<ScaleUpDownAnimationDone>("TapLabel");

		player = Add<PlayerParent>("Player");
		player.gameObject.AddComponent<tk2dSprite>().SetSprite("player_car");
		player.gameObject.AddComponent<ChangeGamePlayerSprite>();
		controller.playerParent = player;
		controller.parallax = Add<CustomMover>("Road");

		hud = Add<HUD>("HUD");
		hud.gameObject.AddComponent<AudioSource>();
		hud.scoretxt = Add<TextMesh>("ScoreText");
		hud.scoretxt.text = "0";
		hud.pausePanel = new GameObject("PausePanel");
		hud.pausePanel.SetActive(false);

		spawnManager = Add<SpawnManager>("SpawnManager");
		spawnManager.player = player;
		spawnManager.hud = hud;
		controller.spawnManager = spawnManager;

		controls = Add<Controls>("Controls");
		controls.player = controller;
		controls.LeftRightParent = new GameObject("LeftRightButtons");
		controls.Main = new GameObject("MainButton");

		GameObject sounds = new GameObject("SoundManager") { tag = "SoundsManager" };
		sounds.AddComponent<SoundManager>();
		sounds.AddComponent<AudioSource>();
		Add<Ad>("Ad");
	}

	static void GameOver()
	{
		gameOver = Add<GameOverScreen>("GameOverScreen");
		gameOver.gameObject.AddComponent<AudioSource>();
		gameOver.score = Add<TextMesh>("ScoreText");
		gameOver.bestScore = Add<TextMesh>("BestScoreText");
		new GameObject("UpsightManager") { tag = "UpsightManager" }.AddComponent<UpsightAdmanager>();

		// The panel slides in from below.
		GameObject panel = new GameObject("GameOverPanel");
		panel.transform.localPosition = new Vector3(0, -800, 0);
		panel.AddComponent<AnimatedMoveToPosition>().positionTarget = new Vector3(0, 0, 0);
	}
}
