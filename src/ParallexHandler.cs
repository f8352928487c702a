/*
 * Scrolls this object's main texture downward while a coroutine started by StartParallax runs,
 * wrapping the offset. stopParallax makes the speed decay and stopMovement ends the loop.
 */
using System.Collections;
using UnityEngine;

public class ParallexHandler : MonoBehaviour
{
	public float SPEED = 0.5f;

	private float yOffset;

	private bool isStopping;

	public void StartParallax()
	{
		base.StartCoroutine(this.startMovement());
	}

	private IEnumerator startMovement()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			if (this.isStopping)
			{
				// The speed shrinks by 1% per frame, not per second, so after 100 frames about 37%
				// is left.
				this.SPEED = this.SPEED * 0.99f;
			}
			this.yOffset = this.yOffset - this.SPEED * Time.deltaTime;
			// This keeps the offset between -1 and 0. For example, -1.02 becomes -0.02.
			if (this.yOffset < -1f)
			{
				this.yOffset = this.yOffset + 1f;
			}
			this.gameObject.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, this.yOffset));
			yield return Constant._sync(this);
		}
	}

	public void stopParallax()
	{
		this.isStopping = true;
	}

	public void stopMovement()
	{
		base.StopAllCoroutines();
	}
}
