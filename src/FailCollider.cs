using UnityEngine;

public class FailCollider: MonoBehaviour {

	public static bool larPaki;

	void Start () {

		larPaki = false;
	
	}
	
	
	void Update () {
	
	}

	/// <summary>
	/// Any collision with this object sets the flag. Only Start clears it.
	/// </summary>
	void OnCollisionEnter (){

		larPaki = true;
	
	}
}
