using UnityEngine;

public class AnimatedCircle : MonoBehaviour
{
	public float time = 1.7f;
	
	// Use this for initialization
	void Start ()
	{
		// Ping-pongs the local position to (165,0,-1) and back with no end, each leg taking `time`
		// seconds.
		iTween.MoveTo(gameObject, iTween.Hash("name", "Car", "position", new Vector3(165,0,-1), "time", time, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal",true,
				"oncomplete", "PauseTween", "oncompletetarget", gameObject));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
