/*
 * Holds the forward and reverse state in static flags and swaps the pedal and direction images to
 * match. Reversing clears Reverse and shows the forward image and accelerator; Forwarding sets
 * Reverse and shows the reverse image and pedal.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlesScript: MonoBehaviour {

	public static bool Reverse;
	public static bool handBreakon;
	public GameObject reverseImg;
	public GameObject forwardImg;
	public GameObject accelator;
	public GameObject reversepadal;
	private float timer;

	// Use this for initialization
	void Awake ()
	{
		// Static fields keep their values across scene loads, so Awake resets them.
		Reverse = false;
		handBreakon = false;
		reverseImg.SetActive(false);
		forwardImg.SetActive(true);
		accelator.gameObject.SetActive (true);
		reversepadal.gameObject.SetActive(false);
	}

	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update()
	{
	}

	public void Reversing()
	{
		forwardImg.SetActive (true);

		reverseImg.SetActive (false);
		accelator.SetActive (true);

		reversepadal.SetActive (false);

		Reverse = false;



	}

	public void Forwarding()
	{
		reverseImg.SetActive (true);
		forwardImg.SetActive (false);

		accelator.SetActive (false);

		reversepadal.SetActive (true);	

		Reverse = true;
	}

}
