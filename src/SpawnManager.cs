using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends props up the road towards the car. A prop that reaches the car's height within carWidth of
/// it sideways crashes the car; any other is dodged and scores.
/// </summary>
public class SpawnManager : MonoBehaviour {

	public PlayerParent player;
	public HUD hud;
	public float spawnInterval = 1f;
	public float carWidth = 40f;
	List<GameObject> props = new List<GameObject>();

	public void spawnProps(){
		StartCoroutine (spawn ());
	}

	IEnumerator spawn(){
		while (true) {
			yield return new WaitForSeconds(spawnInterval);
			yield return Constant._sync(this);
			// One road length below the car, as CustomMover wraps the road by 800.
			GameObject prop = new GameObject("Prop");
			prop.transform.position = new Vector3(Random.Range(-player.roadHalfWidth, player.roadHalfWidth + 1), player.transform.position.y - 800, 0);
			props.Add(prop);
		}
	}

	void Update () {
		if (Constant.gameInPauseState)
			return;
		foreach (GameObject prop in props.ToArray()) {
			prop.transform.Translate (Vector3.up * Time.deltaTime * Constant.speed);
			if (prop.transform.position.y < player.transform.position.y)
				continue;
			float side = prop.transform.position.x - player.transform.position.x;
			props.Remove(prop);
			Destroy(prop);
			if (side < carWidth && side > -carWidth) {
				player.crash();
				return;
			}
			Constant.score++;
			hud.addScore(Constant.score);
			PreferencesManager.setAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_DODGED_KEY) + 1);
		}
	}
}
