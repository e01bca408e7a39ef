using UnityEngine;

public class counter : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Counts one pass on exit, then removes itself so it can never count twice.
	/// </summary>
	void OnTriggerExit (Collider other)
	{
		PlayerController.level2count ++;
		Destroy (this.gameObject);
	}

		
	// Update is called once per frame
	void Update () {
	}
}
