using UnityEngine;

/// <summary>
/// Places the next building at this spawner once a left building asks for it.
/// </summary>
public class SpawnScript : MonoBehaviour {
	public static bool buildingNewLogicCheck;
	public GameObject building;
	// Use this for initialization
	void Start () {
		buildingNewLogicCheck = false;
		// Lets the first left building ask for the next one.
		officeBuildingScript.once = true;
	}
	// Update is called once per frame
	void Update () {
		if (buildingNewLogicCheck) {
			buildingNewLogicCheck = false;
			Instantiate (building, transform.position, transform.rotation);
		}
	}
}
