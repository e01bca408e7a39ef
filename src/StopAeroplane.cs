using UnityEngine;

public class StopAeroplane : MonoBehaviour {

	public GameObject brake;  //UI Brake GameObject Assigned.

	bool isTrue;  //Private boolean to sync the click with a general check in the Update function.

	bool isPressed;  //Private boolean that is set once the brake is in use.

	public GameObject plane1;  //Aeroplane GameObjects and their rigidbodies.
	public Rigidbody rb1;
	public GameObject plane2;
	public Rigidbody rb2;
	public GameObject plane3;
	public Rigidbody rb3;

	void  Start (){

		brake.SetActive(false);   //Off the UI brake at the start.

		isTrue = false;  //Setup the private boolean.
		
		// Start replaces any rigidbodies set in the Inspector, so plane1 to plane3 must be
		// assigned.
		rb1 = plane1.GetComponent<Rigidbody>();   //All used aeroplane's rigidbodies are getting from their respective objects.
		
		rb2 = plane2.GetComponent<Rigidbody>();
		
		rb3 = plane3.GetComponent<Rigidbody>();
		
	}

	void  Update (){

		if(isPressed){   

			// Drag rises by 0.1 every frame while braking, so from a drag of 0 it reaches 2 after
			// 20 frames, and how long that takes depends on the frame rate.
			rb1.drag += 0.1f;

			rb2.drag += 0.1f;

			rb3.drag += 0.1f;

			// Any one plane reaching a drag of 2 ends the brake for all of them.
			if(rb1.drag >= 2 || rb2.drag >= 2 || rb3.drag >= 2){

				Application.LoadLevel("MainMenuAeroplane");

				// Clearing the flag stops more drag being added and the load being asked for again
				// in later frames.
				isPressed = false;

			}

		}

	}

	void OnTriggerEnter (Collider other){

		if(other.attachedRigidbody){

			other.attachedRigidbody.useGravity = true;   //If the objects are rigidbody attached, use gravity.

			brake.SetActive(true);   //Turn on the brake the UI during the brake.

		}

	}

    public void Brake()
    {
        isTrue = true;   //Turn on the boolean.

        isPressed = true;
    }
}
