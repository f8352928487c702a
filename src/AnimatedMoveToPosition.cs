/*
 * Each time the object is enabled, waits delay seconds and then tweens its local position to
 * positionTarget with iTween. When shouldResetOnDisable is set, disabling stops the tween and
 * restores the local position captured in Awake.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class AnimatedMoveToPosition : MonoBehaviour
{
	public float time = 1f;
	public float delay = 0.1f;
	public Vector3 positionTarget;
	public bool shouldAnimate = true;
	public iTween.EaseType easetype = iTween.EaseType.linear;

	Vector3 positionOrignal;
	public bool shouldResetOnDisable;

	// Use this for initialization
	void Awake ()
	{
		// Captured once, before any tween runs, so later enables always return to this starting
		// point.
		positionOrignal = transform.localPosition;
	}

	
	void OnEnable ()
	{
		if (shouldAnimate) {
			StartCoroutine(startAfterDelay());
		} else if (shouldResetOnDisable) {
			transform.localPosition = positionTarget;
		}
	}

	void OnDisable ()
	{
		if (shouldResetOnDisable) {
			iTween.Stop(gameObject);
			transform.localPosition = positionOrignal;
		}
	}

	IEnumerator startAfterDelay ()
	{
		yield return new WaitForSeconds (delay); 
		
		iTween.MoveTo (gameObject, iTween.Hash ("position", positionTarget, "time", time, "islocal", true, "easetype", easetype));

	}
}
