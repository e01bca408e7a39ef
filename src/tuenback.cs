/*
 * After the player enters, calls moveback on its PlayerController every frame for 3 seconds with
 * turn held false, then sets turn true and rearms the timer.
 */
using UnityEngine;

public class tuenback : MonoBehaviour {
	PlayerController script ;
	bool start;
	float timer;
	// Use this for initialization
	void Start () {
		start = false;
		timer = 3F;
	}
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Player"){
			script =other.GetComponent<PlayerController>();
			start = true;
		}

	}
	// Update is called once per frame
	void Update () {
		if (start) {
			timer -= Time.deltaTime;
			script.moveback ();
			script.turn=false;
		}
		if(timer<=0){
			script.turn=true;
			start=false;
			timer=3F;
		}
	}
}
