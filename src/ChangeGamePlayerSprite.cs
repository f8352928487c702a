/*
 * On Start, if Constant.gamePlayerSpriteChanged is set, replaces the tk2dSprite on this object
 * with one name picked at random from the characters list.
 */
using UnityEngine;

public class ChangeGamePlayerSprite : MonoBehaviour {
	tk2dSprite tk2dsprite;
	string[] characters = {
		"ch1",
		"ch2",
		"ch3",
		"ch4",
		"ch11",
		"ch22",
		"ch33",
		"ch44",
		"ch111",
		"ch1111"
	};
	// Use this for initialization
	void Start () {

		if(Constant.gamePlayerSpriteChanged)
		{
			tk2dsprite = this.gameObject.GetComponent<tk2dSprite>();
			// The int overload of Random.Range excludes the upper bound, giving indexes 0 to 9 for
			// the ten names.
			int characterIndex = Random.Range(0,characters.Length);
			tk2dsprite.SetSprite(characters[characterIndex]);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
