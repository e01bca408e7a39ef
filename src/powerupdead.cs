using UnityEngine;

public class powerupdead : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clears the powerup flag on this object's Animator, which must be attached.
	/// </summary>
	public void stop(){
		transform.GetComponent<Animator> ().SetBool ("powerup", false);
	}
	public void stophighscore(){
		transform.GetComponent<Animator> ().SetBool ("highscore", false);
	}
}
