using UnityEngine;

/// <summary>
/// Enemy death that credits points to the player before running the shared death handling.
/// </summary>
public class EnemyDead : FlightOnDead {

    public int ScoreAdd = 250;

    void Start()
    {
    }

   
    public override void OnDead(GameObject killer)
    {
        // Only a killer carrying PlayerManager earns points; a null killer scores nothing.
        if (killer && killer.gameObject.GetComponent<PlayerManager>())
        {
            GameManager Game = (GameManager)FindObjectOfType(typeof(GameManager));
			Game.AddScore(ScoreAdd);
      
        }
        // Each death counts toward the alien wave and marks a ship as destroyed.
        lev1.count++;
        PlayerController.shipdestroyed = true;
        base.OnDead(killer);
    }
}
