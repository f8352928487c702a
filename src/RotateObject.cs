/*
 * At Start, rotates the object on z to zValue over `time` seconds as a linear ping-pong iTween.
 * Update starts new tweens only while isRotate is true.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	public float time = 1.7f;

	public float zValue = -800f;

	private bool isRotate;

	private void Start()
	{
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			"z",
			this.zValue,
			"time",
			this.time,
			"looptype",
			iTween.LoopType.pingPong,
			"easetype",
			iTween.EaseType.linear
		}));
	}

	private void Update()
	{
		if (this.isRotate)
		{
			iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
			{
				"z",
				this.zValue,
				"time",
				this.time,
				"looptype",
				iTween.LoopType.pingPong,
				"easetype",
				iTween.EaseType.linear
			}));
		}
	}

	public void setSpeed(GameObject obj, float time)
	{
		// This changes the duration on this object's iTween component, whatever obj is passed.
		base.GetComponent<iTween>().time = time;
	}

	public void setZ(GameObject obj, float z)
	{
		// The value is only read when a new RotateTo tween is built, so the running tween keeps
		// its target.
		this.zValue = z;
	}
}
