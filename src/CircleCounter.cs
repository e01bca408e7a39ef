using UnityEngine;

public class CircleCounter : MonoBehaviour {

	public int counter;
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "circle")
		{
			counter = counter + 1;
			// Reaching exactly seven rings loads the main menu.
			if(counter == 7)
			{
				Application.LoadLevel("MainMenuAeroplane");
			}
		}
		
	}
	
	void OnTriggerExit (Collider other)
	{
		if(other.gameObject.tag == "circle")
		{
			// Destroying the ring on exit stops it from being counted twice.
			Destroy (other.gameObject);
		}
		
	}
}
