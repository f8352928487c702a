using UnityEngine;

/// <summary>
/// The player's car. It holds still until startCarMoveAnim, then drives sideways at CarSpeed, right
/// at first; a tap turns it round. Past the road's edge it crashes.
/// </summary>
public class PlayerParent : MonoBehaviour {

	public int CarSpeed;
	public int roadHalfWidth = 200;
	bool isMoving;
	int direction = 1;

	void Update () {
		if (isMoving && !Constant.gameInPauseState) {
			transform.Translate (Vector3.right * direction * CarSpeed * Time.deltaTime);
			if (transform.position.x > roadHalfWidth || transform.position.x < -roadHalfWidth)
				crash();
		}
	}

	public void startCarMoveAnim(){
		isMoving = true;
	}

	public void ChangeDirection(){
		direction = -direction;
	}

	public void ChangeDirectionTo(bool isRight, GameObject LeftRightParent, GameObject Main){
		direction = isRight ? 1 : -1;
	}

	/// <summary>
	/// Freezes the run, counts the crash and opens the game-over screen. SpawnManager calls it when a
	/// prop meets the car.
	/// </summary>
	public void crash(){
		Constant.gameInPauseState = true;
		PreferencesManager.setAchievementProgress(Constant.NO_OF_TIMES_CAR_CRASHED_KEY, PreferencesManager.getAchievementProgress(Constant.NO_OF_TIMES_CAR_CRASHED_KEY) + 1);
		Screens.gotoScreen(Constant.scene.Game_Over);
	}
}
