using UnityEngine;

public class destroyFlame : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once boosting ends, sets PlayerControl.oncesystem before removing this flame object.
		if(PlayerControl.boostCheck==false)
		{	
			PlayerControl.oncesystem=true;
			Destroy(this.gameObject);
		}
	}
}
