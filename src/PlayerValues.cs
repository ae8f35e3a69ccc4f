/*
 * Asset holding player data: the selected skin index, money and best score.
 */
using UnityEngine;

[System.Serializable]
public class PlayerValues : ScriptableObject
{
    public int skinNum;
    public int Money;
    public int Highscore;
}
