/*
 * Holds the car still and shows the tutorial until startGame is called. It then starts the car
 * and, after a 0.2 s delay, the parallax scrolling and prop spawning. It also relays direction
 * input to PlayerParent.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class GameplayController : MonoBehaviour
{
	public GameObject tutorialView;
	public PlayerParent playerParent;
	public SpawnManager spawnManager;
	public int ParallaxSpeed = 200;
	public CustomMover parallax;
	public int CarSpeed = 200;
	// Use this for initialization
	void Start () {
		if(!Constant.mute)
			GetComponent<AudioSource>().Play();

		// The car stays at speed 0 until start sets CarSpeed.
		playerParent.CarSpeed = 0;
		tutorialView.SetActive(true);
	}

	public void startGame(){
		StartCoroutine (start ());
	}


	IEnumerator start(){

		GameObject.FindGameObjectWithTag("SoundsManager").GetComponent<SoundManager>().CarStart();
		tutorialView.SetActive(false);
		playerParent.CarSpeed = CarSpeed;
		playerParent.startCarMoveAnim();
		// The car gets moving before the background speed is set and before props spawn and the
		// parallax starts.
		yield return new WaitForSeconds(0.2f);
		Constant.speed = ParallaxSpeed;
		spawnManager.spawnProps();
		parallax.StartParallax ();
	}

	public void ChangeDirection(){
		playerParent.ChangeDirection();
	}

	public void ChangeDirectionLeft(GameObject LeftRightParent, GameObject Main){
		// Left passes false and right passes true to ChangeDirectionTo.
		playerParent.ChangeDirectionTo (false, LeftRightParent, Main);
	}

	public void ChangeDirectionRight(GameObject LeftRightParent, GameObject Main){
		playerParent.ChangeDirectionTo (true, LeftRightParent, Main);
	}
}
