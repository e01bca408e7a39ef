/*
 * Moves a building along local z each frame and destroys it past a cutoff; left-side buildings
 * also signal SpawnScript at z -50.
 */
using UnityEngine;

public class officeBuildingScript : MonoBehaviour {
	public static float objectSpeed = -2.5f;
    public bool leftCheck, UnderPassCheck,building2Check;
	/// <summary>
	/// The flag is static and shared, so only the first left building to pass -50 signals, until
	/// one reaching -180 sets it again.
	/// </summary>
	public static bool once;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		if (leftCheck == true) {
			if (this.transform.position.z <= -50F && once) {
				SpawnScript.buildingNewLogicCheck = true;
				once = false;
			}
			if (this.transform.position.z <= -180F) {
				once=true;
				Destroy (this.gameObject);
			}
		} else if (leftCheck == false) {
			if (this.transform.position.z <= -60F) {
				Destroy (this.gameObject);
			}
		}
		if (UnderPassCheck == true) {
			// Moves a fixed 2.5 units per frame without time scaling; UnderPassCheck takes
			// precedence over building2Check's reverse direction.
			this.transform.Translate (0F, 0F,objectSpeed);
		} else if(building2Check==true){
			this.transform.Translate (0F, 0F,-objectSpeed);
		}
		else if (UnderPassCheck == false && building2Check==false) {
			this.transform.Translate (0F, 0F,objectSpeed);
		}
	}
}
