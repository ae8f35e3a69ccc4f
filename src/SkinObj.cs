/*
 * Asset describing one skin: its sprite, whether it has been bought, and its display name and
 * description.
 */
using UnityEngine;

[System.Serializable]
public class SkinObj : ScriptableObject
{

    public Sprite Skin;
    public bool Purchased;
    public string Name = "Enter Name Here";
    public string Description = "Enter Description Here";

}
