using UnityEngine;

/// <summary>
/// Sits on the plane; isMoving is set while the plane moves, which is when FuelBar burns fuel.
/// </summary>
public class PlaneSleep : MonoBehaviour {
	public static bool isMoving;
	private Vector3 lastPosition;
	// Use this for initialization
	void Start () {
		isMoving = false;
		lastPosition = transform.position;
	}
	// Update is called once per frame
	void Update () {
		isMoving = transform.position != lastPosition;
		lastPosition = transform.position;
	}
}
