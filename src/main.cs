/*
 * Draws three image buttons that each load a scene, with the layout authored at 1280x800 and
 * scaled to the actual screen.
 */
using UnityEngine;

public class main : MonoBehaviour {
	public GUIStyle level1S;
	public Rect level1R;
	public GUIStyle level2S;
	public Rect level2R;
	public GUIStyle level3S;
	public Rect level3R;
	private float nativeWidth = 1280f;
	private float nativeHeight = 800;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		//size adjustment
		float rx = Screen.width / nativeWidth ;
		float ry = Screen.height / nativeHeight;
		// On a 1920x1200 screen, rx and ry are both 1.5, so a rect at x 100 draws at 150.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		if(GUI.Button(level1R, string.Empty, level1S))
		{
			Application.LoadLevel("scene");
		}
		if(GUI.Button(level2R, string.Empty, level2S))
		{
			Application.LoadLevel("scene1");
		}
		if(GUI.Button(level3R, string.Empty, level3S))
		{
			Application.LoadLevel("scene2");
		}
	}
}
