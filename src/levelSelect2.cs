/*
 * Turns each button of the second level-select screen into a clickable link: the flag set on that
 * instance picks the scene a mouse click loads. Hovering colours the button and tells the object
 * named levelSelectionKeyboardSupport whether the mouse is over a button, so keyboard highlighting
 * pauses while the mouse is in use. Flags are tested in order, so if several are true the first
 * one wins. Each instance also draws a Back button to the first select scene.
 */
using UnityEngine;

public class levelSelect2 : MonoBehaviour
{
	//Variables
	public bool levelEleven;
	public bool levelTwelve;
	public bool levelThirteen;
	public bool levelFourteen;
	public bool levelFifteen;
	public bool levelSixteen;
	public bool levelSeventeen;
	public bool levelEighteen;
	public bool levelNineteen;
	public bool levelTwenty;

	//Buttons
	public bool moreLevels;

	public GameObject mainCamera;
	public GameObject levelSelectKeyboard;

	//Frame Rendered Functions
	public void Start(){
		mainCamera = GameObject.FindWithTag("MainCamera"); //Find the main camera
		// Found by name in Start, so hover messages only reach it after Start has run.
		this.levelSelectKeyboard = GameObject.Find("levelSelectionKeyboardSupport");
	}

	public void OnMouseEnter() {
		renderer.material.color = Color.blue; //Make the button blue if the mouse is over it
		this.levelSelectKeyboard.SendMessage("mouseOver", true);
	}

	public void OnMouseExit() {
		renderer.material.color = Color.white;//Make the button white if the mouse is not over it
		this.levelSelectKeyboard.SendMessage("mouseOver", false);
	}

	public void OnMouseUp() {
		//Checking for button presses
		if (levelEleven){
			// The select screens keep the camera alive across scene loads, so it is destroyed
			// before entering a level rather than carried into it; the moreLevels branch loads
			// without destroying it.
			Destroy (mainCamera);
			Application.LoadLevel ("Level11");
		}
		else if (levelTwelve){
			Destroy (mainCamera);
			Application.LoadLevel ("Level12");
		}
		else if (levelThirteen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level13");
		}
		else if (levelFourteen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level14");
		}
		else if (levelFifteen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level15");
		}
		else if (levelSixteen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level16");
		}
		else if (levelSeventeen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level17");
		}
		else if (levelEighteen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level18");
		}
		else if (levelNineteen){
			Destroy (mainCamera);
			Application.LoadLevel ("Level19");
		}
		else if (levelTwenty){
			Destroy (mainCamera);
			Application.LoadLevel ("Level20");
		}
		else if (moreLevels){
			Application.LoadLevel ("LevelSelect3");
		}
	}

	public void OnGUI(){
		GUI.backgroundColor = Color.magenta;
		GUIStyle guistyle = new GUIStyle("button");
		guistyle.fontSize = 25;

		//Back to main menu.
		if(GUI.Button(new Rect(Screen.width/2+Screen.width/4, Screen.height/2+Screen.height/4, 200, 100), "Back", guistyle))
		{
			Application.LoadLevel ("LevelSelect");
		}
	}
}
