/*
 * Sets a shared static flag when this object collides; Start clears it.
 */
using UnityEngine;

public class FailCollider: MonoBehaviour {

	public static bool collided;

	void Start () {

		collided = false;
	
	}
	
	
	void Update () {
	
	}

	void OnCollisionEnter (){

		collided = true;
	
	}
}
