// Stand-in for the iTween plug-in: MoveTo and RotateTo add an iTween to the object that moves its
// local position, or turns its z angle, linearly to the target in `time` seconds, then removes itself,
// or with LoopType.pingPong goes back and forth without end. Keys that change nothing here are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, pingPong }

	/// <summary>Read every frame, so a change takes effect at once.</summary>
	public float time;
	bool rotate, pingPong;
	Vector3 from, to;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.time = Convert.ToSingle(args["time"]);
		tween.pingPong = Equals(args["looptype"], LoopType.pingPong);
		tween.from = rotate ? target.transform.localEulerAngles : target.transform.localPosition;
		tween.to = rotate ? new Vector3(tween.from.x, tween.from.y, Convert.ToSingle(args["z"])) : (Vector3)args["position"];
	}

	public static void Stop(GameObject target)
	{
		for (iTween tween = target.GetComponent<iTween>(); tween != null; tween = target.GetComponent<iTween>())
			Destroy(tween);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float part = Math.Min(elapsed / time, 1f);
		Vector3 value = from + (to - from) * part;
		if (rotate)
			transform.localEulerAngles = value;
		else
			transform.localPosition = value;
		if (part < 1f)
			return;
		if (pingPong) {
			elapsed = 0;
			to = from;
			from = value;
		} else {
			Destroy(this);
		}
	}
}
