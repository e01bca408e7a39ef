using UnityEngine;

/// <summary>
/// Sits on the plane; isTrue is set while the plane moves, which is when FuelBar burns fuel.
/// </summary>
public class PlaneSleep : MonoBehaviour {
	public static bool isTrue;
	private Vector3 lastPosition;
	// Use this for initialization
	void Start () {
		isTrue = false;
		lastPosition = transform.position;
	}
	// Update is called once per frame
	void Update () {
		isTrue = transform.position != lastPosition;
		lastPosition = transform.position;
	}
}
