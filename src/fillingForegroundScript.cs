using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Not a MonoBehaviour, so Unity never calls Start or Update here.
/// </summary>
public class fillingForegroundScript  {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}
