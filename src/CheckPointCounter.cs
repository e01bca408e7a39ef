/*
 * Tracks a car's progress through checkpoint triggers and handles its wall hits. OnTriggerEnter
 * counts checkpoint entries, records which wall was struck and raises a shared crash count; Update
 * reads that state every frame. On the first crash, Update puts the body to sleep, shows a message
 * and tries to show an interstitial ad. After four seconds it moves the car to the checkpoint
 * matching that wall. Later crashes reset the car at once, with time scale at zero and the respawn
 * panel shown; reaching totalCounter checkpoint entries enables the parking point.
 */
using UnityEngine;

public class CheckPointCounter : MonoBehaviour
{   
	public int counter;
	public int screenShowCounter;
	public int totalCounter;
	
	bool warningPending;
	bool wall1;
	bool wall2;
	bool wall3;
	bool isShow;
	
	public float timer;

	public GameObject parkingPoint;
	public GameObject checkPoint1;
	public GameObject checkPoint2;
	public GameObject checkPoint3;
	public GameObject respawnPanel;
	public GameObject screenShowMessage;
	public GameObject levelFailedCollsion;
	// Use this for initialization

	void Start ()
	{
		// Caching at start gives hasInterstitial a chance to be true when the first crash happens.
		ChartboostSDK.Chartboost.cacheInterstitial( ChartboostSDK.CBLocation.GameOver );
		
		warningPending=true;
		wall1 = false;
		wall2 = false;
		wall3 = false;
		isShow = false;
		parkingPoint.SetActive(false);
		screenShowMessage.SetActive(false);
		respawnPanel.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This branch runs only after exactly one crash, and only once, because warningPending is
		// cleared after the 4 second wait.
		if(warningPending && screenShowCounter ==1)
		{
		    
			if(isShow)
			{
				if( ChartboostSDK.Chartboost.hasInterstitial( ChartboostSDK.CBLocation.GameOver ) )
				{
					ChartboostSDK.Chartboost.showInterstitial( ChartboostSDK.CBLocation.GameOver );
					isShow = false;
				}
				else
				{
					// While no ad is ready, caching is requested again each frame until the
					// four-second wait ends.
					ChartboostSDK.Chartboost.cacheInterstitial( ChartboostSDK.CBLocation.GameOver );
				}
			}
					GetComponent<Rigidbody>().Sleep();
					screenShowMessage.SetActive(true);
					timer = timer + Time.deltaTime;
		
	    	if (timer >= 4f )
	    	{
					warningPending = false;
					screenShowMessage.SetActive(false);
					timer = 0f;
					// The wall flags are not cleared here, so if several are set, each block runs
					// in turn and the last one set (wall3, then wall2, then wall1) decides the
					// final pose.
					if(wall1)
					{
						GetComponent<Rigidbody>().drag = 100000f;
						transform.position = checkPoint1.transform.position;
		            	transform.rotation = checkPoint1.transform.rotation;
					}
					if(wall2)
					{
						GetComponent<Rigidbody>().drag = 100000f;
						transform.position = checkPoint2.transform.position;
		            	transform.rotation = checkPoint2.transform.rotation;
					}
					if(wall3)
					{
						GetComponent<Rigidbody>().drag = 100000f;
						transform.position = checkPoint3.transform.position;
		            	transform.rotation = checkPoint3.transform.rotation;
					}
	    	}
		}
		// Nothing here deactivates the parking point, so once the counts match it stays active.
		if(counter == totalCounter)
		{
			parkingPoint.SetActive(true);
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "CheckPoint")
		{
		
			// Every entry counts, so passing through the same checkpoint twice adds two.
			counter ++;
			
		}
		
		if(other.gameObject.name == "Wall")
		{
			isShow = true;
			screenShowCounter ++;
			wall1 = true;
			
			// From the second wall hit on, this immediate reset replaces the timed warning in
			// Update.
			if(screenShowCounter > 1)
			{
				GetComponent<Rigidbody>().Sleep();
				Time.timeScale =0f;
				respawnPanel.SetActive(true);
				transform.position = checkPoint1.transform.position;
		            	transform.rotation = checkPoint1.transform.rotation;
			}
			
		}
		if(other.gameObject.name == "Wall2")
		{
			isShow = true;
			screenShowCounter ++;
			wall2 = true;
			
			if(screenShowCounter > 1)
			{
				GetComponent<Rigidbody>().Sleep();
				Time.timeScale =0f;
				respawnPanel.SetActive(true);
				transform.position = checkPoint2.transform.position;
		            	transform.rotation = checkPoint2.transform.rotation;
			}
			
		}
		if(other.gameObject.name == "Wall3")
		{
			isShow = true;
			screenShowCounter ++;
			wall3 = true;
			
			if(screenShowCounter > 1)
			{
				GetComponent<Rigidbody>().Sleep();
				Time.timeScale =0f;
				respawnPanel.SetActive(true);
				transform.position = checkPoint3.transform.position;
		            	transform.rotation = checkPoint3.transform.rotation;
			}
			
		}
	}
}
