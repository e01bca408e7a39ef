using UnityEngine;

public class EndSceneScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// The scene name must match a scene in the build.
	/// </summary>
	public void GotoMainMenu()
	{
		Application.LoadLevel("MainMenuAeroplane");
	}
}
