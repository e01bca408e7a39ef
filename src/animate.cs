using UnityEngine;

/// <summary>
/// Plays this object's Animator while start is set, and stops it once end is. Both flags are static
/// so the level scripts can set them.
/// </summary>
public class animate : MonoBehaviour {
	public static bool start;
	public static bool end;
	// Use this for initialization
	void Start () {
		start = false;
		end = false;
	}
	// Update is called once per frame
	void Update () {
		GetComponent<Animator> ().enabled = start && !end;
	}
}
