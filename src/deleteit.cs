using UnityEngine;

public class deleteit : MonoBehaviour {
	private RCCCarControllerV2 carCC;







	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	public void changeController()
	{

	}
}
