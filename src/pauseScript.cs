/*
 * Toggles pause on the "Pause" input button. Pausing sets Time.timeScale to 0, shows the options
 * and quit GUIText items, and pauses this object's AudioSource; pressing the button again reverses
 * all of it. Clicking an instance whose quitp or optionsp flag is set either quits the app or
 * shows three option buttons drawn in OnGUI.
 */
using UnityEngine;

public class pauseScript : MonoBehaviour
{
	//Variables
	public bool pausedp;
	public bool quitp;
	public bool optionsp;
	public bool turnOnGUIOn; //Must be on only to display

	public GUIText optionsBtn;
	public GUIText quitBtn;

	public AudioClip backgroundMusic;
	public bool musicPlayingp;

	public pauseScript () {
		this.musicPlayingp = true;
	}

	//Message Functions
	public void Start () {
	}

	public void Update () {
		//Pause the game
		if (Input.GetButtonDown("Pause")){
			if (pausedp == false){
				pausedp = true;
				// Update still runs at timeScale 0, so the next press of the same button can
				// unpause.
				Time.timeScale = 0;

				this.optionsBtn.enabled = true;
				this.quitBtn.enabled = true;

				audio.Pause();
				this.musicPlayingp = false;
			}
			else if (pausedp == true){
				pausedp = false;
				Time.timeScale = 1;

				this.optionsBtn.enabled = false;
				this.quitBtn.enabled = false;
				// Closing the pause also hides the option buttons that optionsp opened.
				this.turnOnGUIOn = false;

				audio.Play();
				this.musicPlayingp = true;
			}
		}
	}

	public void OnMouseUp(){
		if (quitp == true){
			Application.Quit();
		}
		else if (optionsp == true){
			turnOnGUIOn = true;
		}
	}

	public void OnGUI(){
		if (turnOnGUIOn == true){
			GUI.backgroundColor = Color.magenta;

			//Switch to other graphic options
			Rect btn1Position = new Rect(800, 220, 100, 50);
			Rect btn2Position = new Rect(800, 150, 100, 50);
			Rect btn3Position = new Rect(800, 100, 100, 50);

			GUI.Button(btn1Position, "Graphics Options");
			GUI.Button(btn2Position, "Sound Options");
			GUI.Button(btn3Position, "Other Options");
		}else{
			GUI.enabled = false;
		}
	}
}
