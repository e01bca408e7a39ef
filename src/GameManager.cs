using UnityEngine;

public class GameManager : MonoBehaviour {

    public int Score;
    public int Killed;

    /// <summary>
    /// Set when the level's goal is reached; GuiManager writes the next level's unlock and clears it.
    /// </summary>
    public static bool complete;

    void Start()
    {
        Score = 0;
        Killed = 0;
    }

    void Update()
    {

    }

    /// <summary>
    /// Each scored kill adds points and counts one kill, so both totals move together.
    /// </summary>
    public void AddScore(int score)
    {
        Score += score;
        Killed += 1;
    }

    void OnGUI()
    {     
    }

    /// <summary>
    /// Mode 1 is set only when a GameUI exists in the scene.
    /// </summary>
    public void GameOver()
    {
        GameUI UI = (GameUI)FindObjectOfType(typeof(GameUI));
        if (UI)
        {
            UI.Mode = 1;
        }
    }
}
