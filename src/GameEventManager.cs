/*
 * Static event hub: components subscribe handlers to GameStart, GameOver or gameStart, and any
 * code calls the matching trigger method, which invokes them only when a handler is attached.
 */
using UnityEngine;

public class GameEventManager {
    public delegate void GameEvent();
    public static event GameEvent GameStart;
    public static event GameEvent GameOver;
    public static event GameEvent gameStart;
    public static void triggerGameStart() {
        if (GameStart != null)
        {
            GameStart();
        }
    }
    public static void triggerGameOver() {
        if (GameOver != null)
        {
            GameOver();
        }
    }
    public static void triggergameStart()
    {
        if (gameStart != null)
        {
            gameStart();
        }
    }
}
