/*
 * On each left click, casts a ray from the main camera through the mouse position out to 100
 * units. If the hit collider is named Player1, Player2 or Player3, it stores 1, 2 or 3 in
 * selectedPlayer and under the PlayerPrefs key selectedPlayer.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour
{
    public int selectedPlayer;

    private void Start()
    {
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // A click that hits nothing, or hits any other collider, leaves the earlier selection
            // unchanged.
            if (Physics.Raycast(ray, out hit, 100f))
            {
                if (hit.collider.name == "Player1")
                {
                    SelectedCharacter1();
                }
                if (hit.collider.name == "Player2")
                {
                    SelectedCharacter2();
                }
                if (hit.collider.name == "Player3")
                {
                    SelectedCharacter3();
                }
            }
        } 
        
    }
    private void SelectedCharacter1() 
    {
        selectedPlayer = 1;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
        Debug.Log("Player 1 Selected");
    }
    private void SelectedCharacter2()
    {
        Debug.Log("Player 2 Selected");
        selectedPlayer = 2;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }
    private void SelectedCharacter3()
    {
        Debug.Log("Player 3 Selected");
        selectedPlayer = 3;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }
}
