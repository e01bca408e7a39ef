/*
 * Links the player to its required components. Awake caches the Indicator and PlayerController so
 * that Start can pass the indicator's cockpit camera, when one is set, to the scene's FlightView.
 */
using UnityEngine;
[RequireComponent(typeof(Indicator))]
[RequireComponent(typeof(PlayerDead))]
[RequireComponent(typeof(RadarSystem))]
[RequireComponent(typeof(PlayerController))]
public class PlayerManager : MonoBehaviour {

    [HideInInspector]
    public PlayerController PlayerControl;
    [HideInInspector]
    public Indicator Indicate;

    void Awake()
    {
        Indicate = GetComponent<Indicator>();
        PlayerControl = GetComponent<PlayerController>();
    }

    void Start()
    {
        FlightView GameFlightView = (FlightView)FindObjectOfType(typeof(FlightView));
        if (Indicate.CockpitCamera)
        {
            GameFlightView.AddCamera(Indicate.CockpitCamera);
        }
    }

    void Update()
    {

    }

}
