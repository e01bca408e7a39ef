using UnityEngine;

public class destro : MonoBehaviour {

	public void Start () {
	
	}

	/// <summary>
	/// Only objects tagged patch are destroyed; every other trigger is ignored.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag=="patch"){
			Destroy(col.gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
