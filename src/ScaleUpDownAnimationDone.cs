/*
 * Pulses the x and y scale together between 0.9 and 1.1, shrinking first from the starting y
 * scale. The z scale stays unchanged.
 */
using UnityEngine;

public class ScaleUpDownAnimationDone : MonoBehaviour
{
	public float intensity = 0.5f;

	private float scale;

	private float offset = -1f;

	private void Start()
	{
		this.scale = base.transform.localScale.y;
	}

	private void Update()
	{
		this.scale = this.scale + this.offset * this.intensity * Time.deltaTime;
		// With intensity 0.5, one sweep from 1.1 to 0.9 takes 0.2 / 0.5 = 0.4 seconds.
		if (this.scale > 1.1f)
		{
			this.scale = 1.1f;
			this.offset = -1f;
		}
		else if (this.scale < 0.9f)
		{
			this.scale = 0.9f;
			this.offset = 1f;
		}
		base.transform.localScale = new Vector3(this.scale, this.scale, base.transform.localScale.z);
	}
}
