/*
 * Holds the run's scene and level, which Host's scene and level actions set.
 */
using UnityEngine;

public class RunManager : MonoBehaviour
{
    public enum Scene { Round, Shop, Reward, PreYouWon, YouWon, PreGameOver, GameOver }

    public Scene scene;
    public int levelNumber;
}
