/*
 * Awake sets the sprite to the skin at index playerValues.skinNum, which must lie inside Skins.
 */
using UnityEngine;

public class AssignPlayerValues : MonoBehaviour
{
	public PlayerValues playerValues;
	public SkinObj[] Skins;
	public SpriteRenderer spriteRenderer;

	public void Awake()
	{
		spriteRenderer.sprite = Skins [playerValues.skinNum].Skin;
	}
}
