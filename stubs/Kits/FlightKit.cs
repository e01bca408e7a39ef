// Small working replacement for the flight kit the scripts were built on (flight, view, indicator,
// radar, death handler, game UI). Own plain code, not the kit's.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Flies its object: each frame it moves forward at MoveSpeed and turns by the controls given
/// since its last Update (yaw from TurnControl, roll from AxisControl x, pitch from AxisControl y
/// plus the steady pitch), at 45 degrees per second per unit of input, times SpeedPitch.
/// A positive pitch input turns the nose down (a turn about its own x axis).
/// In the air it goes no slower than Speed; on its wheels (its WheelCollider enabled) it loses
/// RollingStop units of speed per second, so it rolls to a stop unless something drives it.
/// </summary>
public class FlightSystem : MonoBehaviour
{
    const float TurnRate = 45f;
    const float RollingStop = 5f;

    public float Speed = 10f;
    public float SpeedPitch = 1f;
    public float MoveSpeed;
    public float pitch;

    float turnInput;
    Vector2 axisInput;

    public void TurnControl(float turn)
    {
        turnInput += turn;
    }

    public void AxisControl(Vector2 axis)
    {
        axisInput += axis;
    }

    public void SpeedUp()
    {
        MoveSpeed += Speed * Time.deltaTime;
    }

    void Start()
    {
        HoldSpeed();
    }

    void Update()
    {
        HoldSpeed();
        float step = TurnRate * SpeedPitch * Time.deltaTime;
        transform.rotation = transform.rotation * Quaternion.Euler((axisInput.y + pitch) * step, turnInput * step, -axisInput.x * step);
        transform.position = transform.position + transform.forward * (MoveSpeed * Time.deltaTime);
        turnInput = 0;
        axisInput = Vector2.zero;
    }

    void HoldSpeed()
    {
        WheelCollider wheels = GetComponent<WheelCollider>();
        if (wheels && wheels.enabled)
        {
            MoveSpeed = System.Math.Max(0, MoveSpeed - RollingStop * Time.deltaTime);
        }
        else if (MoveSpeed < Speed)
        {
            MoveSpeed = Speed;
        }
    }
}

/// <summary>Keeps the cameras the flight view can switch between.</summary>
public class FlightView : MonoBehaviour
{
    public List<Camera> Cameras = new List<Camera>();

    public void AddCamera(Camera cam)
    {
        Cameras.Add(cam);
    }
}

public class Indicator : MonoBehaviour
{
    public Camera CockpitCamera;
}

public class RadarSystem : MonoBehaviour
{
}

/// <summary>The death handler: the base removes the dead object.</summary>
public class FlightOnDead : MonoBehaviour
{
    public virtual void OnDead(GameObject killer)
    {
        Destroy(gameObject);
    }
}

public class GameUI : MonoBehaviour
{
    public int Mode;
}
