using UnityEngine;
	
public class levelcomplete : MonoBehaviour {
	/// <summary>
	/// Leaving the trigger raises levelunlockcount to at least 2, never lowering it.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if(PlayerPrefs.GetInt("levelunlockcount")<2){
			PlayerPrefs.SetInt("levelunlockcount",2);
		}
		PlayerController.levelcomplete =true;
	}
    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
