/*
 * Drives the player's flight and each level's win rule, and draws the level brief, throttle slider
 * and mission-complete menu. Start resets the per-level state and pauses time until the player
 * dismisses the brief and presses the "controlset" button. Update checks the loaded scene's name
 * for its goal, raises the saved "levelunlockcount" and sets the static levelcomplete flag, which
 * OnGUI reads to pause the game and show the menu. Steering comes from accelerometer tilt, keys
 * and touch buttons, and the slider value is the target speed for FlightSystem.
 */
using UnityEngine;
using TouchControlsKit;
public class PlayerController : MonoBehaviour {


	public bool Active = true;

	private FlightSystem flight;
	private float slidervalue;
	public GUIStyle sliderS;
	public GUIStyle thumbS;
	public GUIStyle textS;
	public Rect sliderR;

	public static int level2count = 0;
	public float timerforlev2 =  100f;

	public Texture2D[] levelbreif = new Texture2D[11];

	public GameObject calabrise;
	public GameObject stop;
	public float ysensor;
	public bool turn;

	public float pitchrotate = 0f;

	public bool brakeit = false;

	/// <summary>
	/// Static so that EnemyDead can set it when any enemy dies; the level goals in Update read it.
	/// </summary>
	public static bool shipdestroyed = false;

	public float timerforlevel5 = 0f;

	private int lev7count = 0;
	private int lev9count = 0;

	public static bool levelcomplete = false;

	public Texture2D missioncomplete;
	public Texture2D next;
	public Texture2D mainmenu;
	public Texture2D restart;

	public GUIStyle breifS;
	public float native_width = 1280f;
	public float native_height = 800f;
	private Matrix4x4 temp;

	public bool once = false;

	public bool brief = true;
	void Awake()
	{
	}
	/// <summary>
	/// Static, so a scene whose name is not "1" to "8" keeps the wave value left by the previous
	/// scene.
	/// </summary>
	public static int wave = 1;
	void OnGUI()
	{
		if (brief) {
			if (GUI.Button (new Rect (0, 0, Screen.width, Screen.height), string.Empty, breifS)) {
				brief = false;
			}
		}

		if (!brief) {

			// Scales GUI from the 1280x800 layout to the screen; at 1920x1200 both factors are
			// 1.5, so sliderR is given in 1280x800 units.
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
		
			temp = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS (new  Vector3 ( 0, 0, 0), Quaternion.identity, new  Vector3 (rx, ry, 1));
			// The top of the slider is 150 and the bottom 0; its value is the target speed used in
			// Update.
			slidervalue = GUI.VerticalSlider	(sliderR, slidervalue, 150.0f, 0.0f, sliderS, thumbS);
			// The old matrix is restored so the menu below is drawn in real screen pixels.
			GUI.matrix = temp;
		
			if (levelcomplete) {
				// A time scale of 0 freezes the game while the menu is shown, and Time.deltaTime
				// then reads 0.
				Time.timeScale = 0f;
				if (Application.loadedLevelName == "8") {
					Application.LoadLevel ("alienmain");
				}
				if (Application.loadedLevelName != "level11") {
					GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), missioncomplete);
					// Three centred buttons stacked a tenth of the screen height apart; at a width
					// of 1280 each starts at x 398.5 and is 479.4 wide.
					if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5.3f, Screen.height / 2 - Screen.height / 10, Screen.width / 2.67f, Screen.height / 12), next)) {
						Application.LoadLevel (Application.loadedLevel + 1);
					}
					if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5.3f, Screen.height / 2, Screen.width / 2.67f, Screen.height / 12), mainmenu)) {
						// Scenes named "1" to "8" return to "alienmain"; all other scenes return
						// to "Mainmenu".
						if (Application.loadedLevelName == "1" || Application.loadedLevelName == "2" || Application.loadedLevelName == "3" || Application.loadedLevelName == "4" || Application.loadedLevelName == "5" || Application.loadedLevelName == "6" || Application.loadedLevelName == "7" || Application.loadedLevelName == "8") {
						Application.LoadLevel ("alienmain");
						} else {
						Application.LoadLevel ("Mainmenu");
						}
					}
					if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5.3f, Screen.height / 2 + Screen.height / 10, Screen.width / 2.67f, Screen.height / 12), restart)) {
						Application.LoadLevel (Application.loadedLevel);
					}
				} else {
					Application.LoadLevel ("Mainmenu");
				}
			}
		}
	}
	void Start()
	{
		rb = GetComponent<Rigidbody>();
		once = false;
		brief = true;
		shipdestroyed = false;
		flight = GetComponent<FlightSystem>();
		slidervalue = 10f;
		level2count = 0;
		timerforlev2 = 100f;
		// Starts paused; the "controlset" handler in Update sets the time scale back to 1.
		Time.timeScale = 0f;
		print("please set ur plying position");
		flight.SpeedPitch = 1f;
		pitchrotate = 0f;
		turn = true;
		brakeit = false;
		flight.Speed = 7;
		timerforlevel5 = 0f;
		lev7count = 0;
		lev9count = 0;
		levelcomplete = false;

		if (Application.loadedLevelName == "1") {
			wave = 1;
		}
		if (Application.loadedLevelName == "2") {
			wave = 2;
		}
		if (Application.loadedLevelName == "3") {
			wave = 3;
		}
		if (Application.loadedLevelName == "4") {
			wave = 4;
		}
		if (Application.loadedLevelName == "5") {
			wave = 5;
		}
		if (Application.loadedLevelName == "6") {
			wave = 6;
		}
		if (Application.loadedLevelName == "7") {
			wave = 7;
		}
		if (Application.loadedLevelName == "8") {
			wave = 8;
		}

	}

	public void brake()
	{
		brakeit = true;
	}

	public float speedcheck()
	{
		return flight.MoveSpeed;
	}
	public void moveback()
	{
		flight.TurnControl (1f);
	}
	private float time = 0f;
	private float timerLimit = 3.0f;
	public Rigidbody rb;
	void Update () {
		// Each branch below runs only in its own scene and sets levelcomplete once its goal is
		// met.
		if (Application.loadedLevelName == "level1") {
		
			animate.start = true;
			// Once the throttle reaches 70, the animation switches from its start state to its end
			// state.
			if (slidervalue >= 70) {
				animate.start = false;
				animate.end = true;

			}
			if (transform.position.z > 1100) {
				// The saved unlock count is only ever raised, never lowered: here a stored 1
				// becomes 2, while a stored 5 stays 5.
				if (PlayerPrefs.GetInt ("levelunlockcount") < 2) {
					PlayerPrefs.SetInt ("levelunlockcount", 2);
				}
				levelcomplete = true;
			}
			// Steering is off before z 360. Between 360 and 820 the pitch is set to 0.1 while
			// speed is under 50. A z of exactly 360 falls to the last branch.
			if (transform.position.z < 360) {
				turn = false;
			} else if (transform.position.z > 360 && transform.position.z < 820) {
				flight.SpeedPitch = 1f;
				turn = true;
				if (flight.MoveSpeed < 50) {
					flight.pitch = 0.1f;
				}
			} else {
				flight.SpeedPitch = 1f;
				turn = true;
			}
		}
		if (Application.loadedLevelName == "level2") {
			timerforlev2 -= Time.deltaTime ;
			if(level2count == 4)
			{
				if (PlayerPrefs.GetInt ("levelunlockcount") < 3) {
					PlayerPrefs.SetInt ("levelunlockcount", 3);
				}
				levelcomplete = true;
			}
			// With the 100 second timer at 0, level2count must reach 4 before about 99 seconds
			// pass, or the scene reloads.
			if (timerforlev2 < 1f)
			{
				Application.LoadLevel ("level2");
			}
		}
		if (Application.loadedLevelName == "level3") {
			
			// Level 3 needs brake() to have been called and the speed to drop below 0.2; level 4
			// only needs the speed to drop below 0.5.
			if (flight.MoveSpeed < 0.2 && brakeit) {
				print ("level3 complete");
				if (PlayerPrefs.GetInt ("levelunlockcount") < 4) {
					PlayerPrefs.SetInt ("levelunlockcount", 4);
				}
				levelcomplete = true;
			}

			// Between y -70 and -90 the craft is put into landing mode: the stop object is moved
			// to its parent's origin, steering and pitch are turned off, and the wheel collider
			// and gravity are switched on.
			if (this.gameObject.transform.position.y < -70f && this.gameObject.transform.position.y > -90f) {
				if (slidervalue <= 30) {
					animate.start = false;
					animate.end = true;
				}
				stop.transform.localPosition = new Vector3 (0f, 0f, 0f);
				turn = false;
				flight.pitch = 0f;
				this.gameObject.GetComponent<WheelCollider> ().enabled = true;
				this.gameObject.GetComponent<Rigidbody> ().useGravity = true;
			} else if (this.gameObject.transform.position.y < -95f) {
				stop.transform.localPosition = new Vector3 (0f, 100f, 0f);
				this.gameObject.GetComponent<WheelCollider> ().enabled = false;
			} else {
				stop.transform.localPosition = new Vector3 (0f, 100f, 0f);
			}



		}
		if (Application.loadedLevelName == "level4") {
			
			if (flight.MoveSpeed < 0.5) {
				print ("level4 complete");
				if (PlayerPrefs.GetInt ("levelunlockcount") < 5) {
					PlayerPrefs.SetInt ("levelunlockcount", 5);
				}
				levelcomplete = true;
			}
			if (this.gameObject.transform.position.y < -70f && this.gameObject.transform.position.y > -90f) {
				stop.transform.localPosition = new Vector3 (0f, 0f, 0f);
				turn = false;
				flight.pitch = 0f;
				this.gameObject.GetComponent<WheelCollider> ().enabled = true;
				this.gameObject.GetComponent<Rigidbody> ().useGravity = true;
			} else if (this.gameObject.transform.position.y < -95f) {
				stop.transform.localPosition = new Vector3 (0f, 100f, 0f);
				this.gameObject.GetComponent<WheelCollider> ().enabled = false;
			} else {
				stop.transform.localPosition = new Vector3 (0f, 100f, 0f);
			}
		}
		if (Application.loadedLevelName == "level5") {
			if (shipdestroyed) {
			// Once an enemy has died, the level completes 3 seconds later.
			timerforlevel5 += Time.deltaTime;
			if (timerforlevel5 >= 3f) {
			
				print ("level6 complete");
				if (PlayerPrefs.GetInt ("levelunlockcount") < 6) {
					PlayerPrefs.SetInt ("levelunlockcount", 6);
				}
				levelcomplete = true;
			}
			}
		}
		if (Application.loadedLevelName == "level6") {
			if (shipdestroyed) {
				timerforlevel5 += Time.deltaTime;
				if (timerforlevel5 >= 3f) {
					print ("level7 complete");
					if (PlayerPrefs.GetInt ("levelunlockcount") < 7) {
						PlayerPrefs.SetInt ("levelunlockcount", 7);
					}
					levelcomplete = true;
				}
			}
		}
		if (Application.loadedLevelName == "level7") {
		
			if (shipdestroyed) {
				// The flag is cleared after each kill, so kills are counted one by one; the 3
				// second timer runs only while the count is exactly 2.
				lev7count += 1;
				shipdestroyed = false;
			}
			if (lev7count == 2) {
				timerforlevel5 += Time.deltaTime;
				if (timerforlevel5 >= 3f) {
			
					print ("level7 complete");
					if (PlayerPrefs.GetInt ("levelunlockcount") < 8) {
						PlayerPrefs.SetInt ("levelunlockcount", 8);
					}
					levelcomplete = true;
				}
			}
		}
		if (Application.loadedLevelName == "level8") {
			if (shipdestroyed) {
				timerforlevel5 += Time.deltaTime;
				if (timerforlevel5 >= 3f) {
					
					print ("level8 complete");
					if (PlayerPrefs.GetInt ("levelunlockcount") < 9) {
						PlayerPrefs.SetInt ("levelunlockcount", 9);
					}
					levelcomplete = true;
				}
			}
		}
		if (Application.loadedLevelName == "level9") {

			if (shipdestroyed) {
				lev7count += 1;
				shipdestroyed = false;
			}
			if (lev7count == 2) {
				timerforlevel5 += Time.deltaTime;
				if (timerforlevel5 >= 3f) {

					print ("level9 complete");
					if (PlayerPrefs.GetInt ("levelunlockcount") < 10) {
						PlayerPrefs.SetInt ("levelunlockcount", 10);
					}
					levelcomplete = true;
				}
			}
			
		}
		if (Application.loadedLevelName == "level10") {

			if (shipdestroyed) {
				timerforlevel5 += Time.deltaTime;
				if (timerforlevel5 >= 3f) {

					print ("level10 complete");
					if (PlayerPrefs.GetInt ("levelunlockcount") < 11) {
						PlayerPrefs.SetInt ("levelunlockcount", 11);
					}
					levelcomplete = true;
				}
			}

		}

		if (Application.loadedLevelName == "level11") {
			
			if (shipdestroyed) {
				timerforlevel5 += Time.deltaTime;
				if (timerforlevel5 >= 3f) {
					
					levelcomplete = true;
				}
			}
			
		}
		

		 // The level checks above run even when flight control is inactive.
		 if (!flight || !Active)
            return;
		 Screen.lockCursor = false;
		if (turn) {
			flight.TurnControl(Input.acceleration.x * 2);
			// Tilt is measured against ysensor, the tilt recorded at calibration: with ysensor
			// -0.5 and a reading of -0.3 the pitch input is 0.4.
			flight.AxisControl(new Vector2(0, (Input.acceleration.y-ysensor)*2));
		}
		if (Input.GetKey (KeyCode.A)) {
			if (turn) {
				flight.TurnControl (-1f);
			}
		}
		if (Input.GetKey (KeyCode.D)) {
			if (turn) {
				flight.TurnControl (1f);
			}
		}
		// Pitch keys work even when turn is false; only tilt and the A and D keys depend on turn.
		if (Input.GetKey (KeyCode.W)) {
			flight.AxisControl(new Vector2(0, -1));
		}
		if (Input.GetKey (KeyCode.S)) {
			flight.AxisControl(new Vector2(0, 1));
		}
		// Speed moves a fraction deltaTime of the way to the slider value each frame: from 0
		// toward 100 at deltaTime 0.02, it reaches 2.
		if (slidervalue >= 11 && !brakeit) {
			flight.MoveSpeed = Mathf.Lerp (flight.MoveSpeed, slidervalue, Time.deltaTime);
		}

		if (!brief) {
			if (InputManager.GetButtonDown ("controlset")) {
				Time.timeScale = 1f;
				// Calibration stores the current tilt as neutral, resumes time and moves the
				// calabrise object far out of view.
				ysensor = Input.acceleration.y;
				calabrise.gameObject.transform.position = new Vector3 (0f, 10000f, 0f);
			}
			if (InputManager.GetButton("rotateleft")) {
				
					flight.AxisControl (new Vector2 (-1f, 0f));

			}
			if (InputManager.GetButton("rotateright")) {
		
					flight.AxisControl (new Vector2 (1f, 0f));
		
			}
		}
	}
}
