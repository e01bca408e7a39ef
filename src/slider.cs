/*
 * Draws a slider scaled from a 1280x800 layout, and calls SpeedUp on this object's FlightSystem
 * every frame while the slider reads 5 or more.
 */
using UnityEngine;

public class slider : MonoBehaviour {
	private float slidervalue;
	public GUIStyle sliderS;
	public Rect sliderR;
	public float native_width=1280;
	public float native_height=800;
	void OnGUI(){
		//size adjustment
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		// The top end is 10 and the bottom end is 0.
		slidervalue = GUI.VerticalSlider (sliderR,slidervalue , 10F, 00F);
	}
	FlightSystem flight ;
	void Start () {
		slidervalue = 00F;
		flight=GetComponent<FlightSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if(slidervalue>=5){
			flight.SpeedUp();
		}
	}
}
