/*
 * On the player's death, asks the GameManager to show game over, then runs the base death
 * handling.
 */
using UnityEngine;

public class PlayerDead : FlightOnDead {

	void Start()
    {
    }

    public override void OnDead(GameObject killer)
    {
        GameManager Game = (GameManager)FindObjectOfType(typeof(GameManager));
        Game.GameOver();
        base.OnDead(killer);
    }
}
