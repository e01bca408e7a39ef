/*
 * Reads the chosen character index from PlayerPrefs, finds three player objects and three flight
 * cameras in the scene by name, and in Start leaves only the matching player and camera pair
 * active. Awake first switches all six on, so any index other than 0 through 3 leaves every player
 * and camera active.
 */
using UnityEngine;

public class CharacterSpawner : MonoBehaviour
{
    public GameObject player01Prefab;
    public GameObject player02Prefab;
    public GameObject player03Prefab;


    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;
    public int savedPlayer; 

    private void Awake()
    {
        // GetInt returns 0 when "selectedPlayer" was never saved, which takes the first branch in
        // Start.
        savedPlayer = PlayerPrefs.GetInt("selectedPlayer");

        player01Prefab = GameObject.Find("Player1");
        player02Prefab = GameObject.Find("Player2");
        player03Prefab = GameObject.Find("Player3");

        camera1 = GameObject.Find("FlightCamera1");
        camera2 = GameObject.Find("FlightCamera2");
        camera3 = GameObject.Find("FlightCamera3");

        // Everything is enabled here and then narrowed down in Start, which Unity runs after
        // Awake.
        player01Prefab.SetActive(true);
        player02Prefab.SetActive(true);
        player03Prefab.SetActive(true);

        camera1.SetActive(true);
        camera2.SetActive(true);
        camera3.SetActive(true);
    }

    // Start is called before the first frame update
    void Start()
    {
        
        // Index 0 and index 1 both select Player1 with FlightCamera1, 2 selects Player2 and
        // FlightCamera2, and 3 selects Player3 and FlightCamera3.
        if (savedPlayer == 0)
        {

            player01Prefab.SetActive(true);
            player02Prefab.SetActive(false);
            player03Prefab.SetActive(false);
            camera1.SetActive(true);
            camera2.SetActive(false);
            camera3.SetActive(false);
        }
        else if (savedPlayer == 1)
        {
            player01Prefab.SetActive(true);
            player02Prefab.SetActive(false);
            player03Prefab.SetActive(false);
            camera1.SetActive(true);
            camera2.SetActive(false);
            camera3.SetActive(false);
        }
        else if (savedPlayer == 2)
        {
            player01Prefab.SetActive(false);
            player02Prefab.SetActive(true);
            player03Prefab.SetActive(false);
            camera1.SetActive(false);
            camera2.SetActive(true);
            camera3.SetActive(false);
        }
        else if (savedPlayer == 3)
        {
            player01Prefab.SetActive(false);
            player02Prefab.SetActive(false);
            player03Prefab.SetActive(true);
            camera1.SetActive(false);
            camera2.SetActive(false);
            camera3.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
