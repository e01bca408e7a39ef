using UnityEngine;

public class rotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// Turns 20 degrees per frame, so spin rate follows frame rate.
		transform.Rotate(0,20,0);
	}
}
