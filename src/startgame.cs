using UnityEngine;

public class startgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Scene names must match the build settings exactly, brackets included.
	/// </summary>
	public void BackAeroIsland(){
		Application.LoadLevel("DemoSceneSelection[Delete it]");
	}
	
	public void ModeIsland(){
		Application.LoadLevel("ModeSelection[Island]");
	}
	
	public void ModeDesert(){
		Application.LoadLevel("ModeSelection[Desert]");
	}

	public void ModeMountain(){
		Application.LoadLevel("ModeSelection[Mountain]");
	}
}
