/*
 * After StartParallax, moves the object up by Constant.speed units per second, skipping frames
 * while the game is paused.
 */
using UnityEngine;

public class CustomMover : MonoBehaviour {
	
	private bool isGameStart;
	private bool isStarterAnim;

	void Update () {
		if (isGameStart && !Constant.gameInPauseState) {
			transform.Translate (Vector3.up * Time.deltaTime * Constant.speed);
			// Wraps the scroll: a y of 805 becomes 5, keeping the layer looping within 800 units.
			if (transform.position.y > 800) {
				transform.position = new Vector3(transform.position.x, transform.position.y - 800, transform.position.z);
			}
			
		}
	}


	public void StartParallax () {
		isGameStart = true;
	}

}
