/*
 * Runs a character-selection menu: a mouse click raycasts against colliders named Player1 to
 * Player3, and a first touch picks player 1. Each choice turns its Image green, turns the other
 * two white and stores the index under "selectedPlayer" in PlayerPrefs. Update reapplies the music
 * state every frame from the isOn flag flipped by BgSound. Start must find the Music-tagged object
 * before Update uses source1.
 */
using UnityEngine;
using UnityEngine.UI;


public class controllerSelection : MonoBehaviour {
	public GameObject source1;

	public GameObject optionPanel;
	public GameObject backgroundMusic;
	public Image control1;
	public Image control2;
	public Image control3;
	public Image musicButton;

	private bool togglesound;

	private bool isTrue;
	private bool isOn;

	public int selectedPlayer;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		backgroundMusic.GetComponent<AudioSource> ().enabled = true;
		// Needs an active object tagged Music; this lookup replaces any value assigned to source1
		// in the Inspector.
		source1 = GameObject.FindGameObjectWithTag ("Music");
		source1.SetActive (true);

	
	
	}
	void Update () {


		// isOn set means muted: the button shows green and the Music object is deactivated until
		// BgSound flips the flag back.
		if (isOn) {
			musicButton.color = Color.green;
			source1.SetActive (false);
		}

		if (!isOn) {
			musicButton.color = Color.white;
			source1.SetActive(true);
		}


		if (isTrue == false) {
			backgroundMusic.GetComponent<AudioSource> ().enabled = true;
		}  else {
			backgroundMusic.GetComponent<AudioSource> ().enabled = false;
		}


		if (Input.touchCount > 0) {
			// A first touch picks player 1 until a player is chosen; later touches keep the choice.
			if (Input.GetTouch (0).phase == TouchPhase.Began && selectedPlayer == 0) {
				SelectedCharacter1 ();
			}
		}
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit2;

					// Only colliders within 100 units are hit; a miss leaves the current selection
					// unchanged.
					if (Physics.Raycast (ray, out hit2, 100f)) {
							if (hit2.collider.name == "Player1") {
									SelectedCharacter1 ();
							}
					
							if (hit2.collider.name == "Player2") {
									SelectedCharacter2 ();
							}
					
							if (hit2.collider.name == "Player3") {
									SelectedCharacter3 ();
							}

					} else {
							return;
					}



		}

	}
	public void SelectedCharacter1()
	{
		control1.color = Color.green;
		control2.color = Color.white;
		control3.color = Color.white;
		selectedPlayer = 1;
		// PlayerPrefs keeps the index across scene loads, such as the one Play starts.
		PlayerPrefs.SetInt ("selectedPlayer", selectedPlayer);
		Debug.Log ("Player 1 Selected");
	}
	public void SelectedCharacter2()
	{
		control1.color = Color.white;
		control2.color = Color.green;
		control3.color = Color.white;
		Debug.Log ("Player 2 Selected");
		selectedPlayer = 2;
		PlayerPrefs.SetInt ("selectedPlayer", selectedPlayer);
	}
	public void SelectedCharacter3()
	{
		control1.color = Color.white;
		control2.color = Color.white;
		control3.color = Color.green;
		Debug.Log ("Player 3 Selected");
		selectedPlayer = 3;
		PlayerPrefs.SetInt ("selectedPlayer", selectedPlayer);
	}

	public void Play()
	{
		Application.LoadLevel("RCCDemo Scene (With UI)");
	}
	public void ClosePanel()
	{
		optionPanel.SetActive (false);
	} 
	public void BgSound()
	{
		// Only the flag changes here; the next Update applies the colour and music state.
		isOn = !isOn;
	}

}
