/*
 * Button handlers that forward move input to the GameplayController and ignore it while
 * Constant.gameInPauseState is set.
 */
using UnityEngine;

public class Controls : MonoBehaviour {

	public GameplayController player;

	public GameObject LeftRightParent;
	public GameObject Main;
	// Use this for initialization

	void Start () {
	
	}
	public void MovePressed() {
		if(!Constant.gameInPauseState){
		player.ChangeDirection();
		}
	}

	public void MoveLeftPressed() {
		if(!Constant.gameInPauseState){
		player.ChangeDirectionLeft(LeftRightParent, Main);
			}
	}
	
	public void MoveRightPressed() {
		if(!Constant.gameInPauseState){
		player.ChangeDirectionRight(LeftRightParent, Main);
		}
	}
}
