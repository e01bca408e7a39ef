using UnityEngine;

/// <summary>
/// Holds no fields; Update only inspects this object's active flag.
/// </summary>
public class deadcheck : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(this.gameObject.active==false){
		}
	}
}
