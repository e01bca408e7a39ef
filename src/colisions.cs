using UnityEngine;

public class colisions : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	/// <summary>
	/// Any collider of any tag that enters sets the shared animate.start flag.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{		
		animate.start = true;
	}
	// Update is called once per frame
	void Update () {

	}
}
