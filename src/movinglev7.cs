using UnityEngine;

public class movinglev7 : MonoBehaviour {
	public Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody> ();
		// One push at start of 10 units per second along its facing, then physics only.
		rb.velocity=transform.forward*10f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
