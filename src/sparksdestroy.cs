using UnityEngine;

public class sparksdestroy : MonoBehaviour {
// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this object one second after the first frame it runs.
		Destroy(this.gameObject,1);
	}
}
