using UnityEngine;

public class landcheck : MonoBehaviour {
	private PlayerController script ;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter(Collider other){
		script =other.GetComponent<PlayerController>();
		// Only brakes when the player's speed is below 25; faster entries, and colliders without a
		// PlayerController, pass through.
		if(script != null && script.speedcheck()<25F){
			script.brake();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
