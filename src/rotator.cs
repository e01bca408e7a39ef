using UnityEngine;

public class rotator : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Rotates by 10 each frame about the up axis (0,1,0).
		transform.RotateAround(new Vector3(0f,1.0f,0f),10.0f);
	}
}
