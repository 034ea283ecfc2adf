/*
 * Holds the levels and the player object, and advances the level index, stopping at the last
 * level.
 */
using UnityEngine;

[System.Serializable]
public class Level
{
    public GameObject Character, CharacterHand;
}

public class GamePlayController : MonoBehaviour
{
    public GameObject ThirdPerson;
    public Level[] Levels;
    public int currentLevel;

    public void LevelComplete()
    {
        if (currentLevel < Levels.Length - 1)
            currentLevel++;
    }
}
