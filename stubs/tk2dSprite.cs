// Stand-in for 2D Toolkit's sprite component (tk2dSprite): nothing is drawn, the sprite's name is kept.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;

	public void SetSprite(string name) { spriteName = name; }
}
