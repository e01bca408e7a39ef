using UnityEngine;

public class TakeOffScript : MonoBehaviour {

	public GameObject aeroplane1;   //GameObject Slots for the Aeroplanes on the Airfield.
	public GameObject aeroplane2;
	public GameObject aeroplane3;

	bool tookOff;  //Private boolean to performance and sync on the Update function.

	void  Start (){
		
		tookOff = false;  //Confirm that the boolean is going to be false.

	}

	void  Update (){

		// tookOff is only ever set, never cleared, so once any rigidbody leaves the trigger all
		// three planes are rotated every frame for the rest of the scene.
		if(tookOff){  //If the boolean is true, operate this section.
			
			// The scene name must match exactly; in any other scene the planes are left alone.
			if(Application.loadedLevelName == "RCCDemo Scene (With UI) 4"){    //If the current scene is "RCC Demo Scene (With UI) 4", make it manual 
				
				// Setting the rotation every frame holds the pitch fixed against any turning the
				// physics would cause.
				aeroplane1.transform.rotation = Quaternion.Euler(344.5345f,359.0545f,0.2429677f);  //Make rotation to manual according to the scene they are using for spot.
				
				aeroplane2.transform.rotation = Quaternion.Euler(344.5345f,359.0545f,0.2429677f);
				
				aeroplane3.transform.rotation = Quaternion.Euler(344.5345f,359.0545f,0.2429677f);
				
			}
			
			if(Application.loadedLevelName == "RCCDemo Scene (With UI) 5"){    //If the current scene is "RCC Demo Scene (With UI) 5", make it manual 

				aeroplane1.transform.rotation = Quaternion.Euler(340.6458f,186.8337f,0.0003230535f);   //Make rotation to manual according to the scene they are using for spot.
				
				aeroplane2.transform.rotation = Quaternion.Euler(340.6458f,186.8337f,0.0003230535f);
				
				aeroplane3.transform.rotation = Quaternion.Euler(340.6458f,186.8337f,0.0003230535f);
				
			}
			if(Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 4"){    //If the current scene is "RCC Demo Scene (With UI) Desert Airport 4", make it manual 
				
				aeroplane1.transform.rotation = Quaternion.Euler(348.0053f,274.2684f, 0.0006572412f);   //Make rotation to manual according to the scene they are using for spot.
				
				aeroplane2.transform.rotation = Quaternion.Euler(348.0053f,274.2684f, 0.0006572412f);
				
				aeroplane3.transform.rotation = Quaternion.Euler(348.0053f,274.2684f, 0.0006572412f);
				
			}

			if(Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 5"){    //If the current scene is "RCC Demo Scene (With UI) Desert Airport 5", make it manual 
				
				aeroplane1.transform.rotation = Quaternion.Euler(345.1743f, 271.8351f, 359.5431f);   //Make rotation to manual according to the scene they are using for spot.
				
				aeroplane2.transform.rotation = Quaternion.Euler(345.1743f, 271.8351f, 359.5431f);
				
				aeroplane3.transform.rotation = Quaternion.Euler(345.1743f, 271.8351f, 359.5431f);
				
			}
			
		}

	} 

	void  OnTriggerExit (Collider other){  //If the object(means aeroplane's collider) is exit on the trigger area, do this section.

		// Colliders without a rigidbody are ignored.
		if(other.attachedRigidbody){

			tookOff = true;  //Turn on the boolean.

			// Gravity stays off until StopAeroplane turns it back on in its own trigger.
			other.attachedRigidbody.useGravity = false;  //Secure that the object's rigidbody is not using the gravity acceleration.

			// This is a single push in ForceMode.Force along this trigger's forward direction, not
			// the plane's, so how far it moves the plane depends on the plane's mass.
			other.attachedRigidbody.AddForce(transform.forward * 5.0f);  //Push the aeroplane's rigidbody to forward with amount of acceleration.
				}

	}
} 
