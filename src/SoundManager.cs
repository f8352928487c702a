using UnityEngine;

/// <summary>
/// The game's sound effects, on the object tagged "SoundsManager".
/// </summary>
public class SoundManager : MonoBehaviour {

	public void CarStart(){
		if(!Constant.mute) GetComponent<AudioSource>().Play();
	}
}
