using UnityEngine;

public class footpath : MonoBehaviour {
	public static float speed=5F;
	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag=="carcome" || other.gameObject.tag=="cargo"){
			Destroy(other.gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
		// Offset comes from total elapsed time: at 2 s with speed 5 it is 10, scrolling downward.
		float offset = Time.time * speed;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,-offset);
	}
}
