using UnityEngine;

/// <summary>
/// Holds one inspector reference; its trigger handler has no body.
/// </summary>
public class destroyingPatch : MonoBehaviour {
	public GameObject abc;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider other) {

	}
	// Update is called once per frame
	void Update () {
	}
}
