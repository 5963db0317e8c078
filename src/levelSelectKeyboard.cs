/*
 * Drives the first level-select screen from the keyboard, in the same way as the second. The arrow
 * keys move menuIndex, and the highlight block colours one TextMesh blue and sets its flag. Space,
 * Return or keypad Enter loads the scene for the first true flag. The index runs 0..8 and maps
 * onto levelOne to levelFive, levelSeven, levelNine, levelTen and moreLevels. A hovered button's
 * mouseOver call pauses the highlight update. Escape or Backspace destroys the camera and goes
 * back to MainMenu.
 */
using UnityEngine;

public class levelSelectKeyboard : MonoBehaviour
{
	//Variables
	public int menuIndex;
	public bool levelOne;
	public bool levelTwo;
	public bool levelThree;
	public bool levelFour;
	public bool levelFive;
	public bool levelSix;
	public bool levelSeven;
	public bool levelEight;
	public bool levelNine;
	public bool levelTen;
	public bool levelDEMO;

	//Buttons
	public bool moreLevels;

	public TextMesh levelOneText;
	public TextMesh levelTwoText;
	public TextMesh levelThreeText;
	public TextMesh levelFourText;
	public TextMesh levelFiveText;
	public TextMesh levelSixText;
	public TextMesh levelSevenText;
	public TextMesh levelEightText;
	public TextMesh levelNineText;
	public TextMesh levelTenText;
	public TextMesh levelDEMOText;
	public TextMesh moreLevelsText;

	public GameObject mainCamera;

	public bool mouseOverp;

	//Frame Rendered Functions
	public void Start(){
		mainCamera = GameObject.FindWithTag("MainCamera"); //Find the main camera
	}

	public void mouseOver (bool mouseIsOver) {
		this.mouseOverp = mouseIsOver;
	}

	public void Update () {

		//Checking for back to main menu
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace)){
			// The select screens keep the camera across loads, so it is destroyed before leaving
			// for MainMenu rather than carried there.
			Destroy (mainCamera);
			Application.LoadLevel ("MainMenu");
		}

		//Menu indexing

		if (Input.GetKeyDown(KeyCode.UpArrow) && menuIndex >= 1){
			menuIndex--;
		}
		// Down is taken only while the index is 7 or less, so the highest reachable value is 8,
		// which is moreLevels.
		if (Input.GetKeyDown(KeyCode.DownArrow) && menuIndex <= 7){
			menuIndex++;
		}

		if (mouseOverp == false){
			//Menu item updating.
			if (menuIndex == 0){
				levelOneText.renderer.material.color = Color.blue;
				levelOne = true;
			}else{
				levelOneText.renderer.material.color = Color.white;
				levelOne = false;
			}

			if (menuIndex == 1){
				levelTwoText.renderer.material.color = Color.blue;
				levelTwo = true;
			}else{
				levelTwoText.renderer.material.color = Color.white;
				levelTwo = false;
			}

			if (menuIndex == 2){
				levelThreeText.renderer.material.color = Color.blue;
				levelThree = true;
			}else{
				levelThreeText.renderer.material.color = Color.white;
				levelThree = false;
			}

			if (menuIndex == 3){
				levelFourText.renderer.material.color = Color.blue;
				levelFour = true;
			}else{
				levelFourText.renderer.material.color = Color.white;
				levelFour = false;
			}

			if (menuIndex == 4){
				levelFiveText.renderer.material.color = Color.blue;
				levelFive = true;
			}else{
				levelFiveText.renderer.material.color = Color.white;
				levelFive = false;
			}

			// Index 5 drives levelSevenText and levelSeven, and index 6 drives levelNine, so the
			// keyboard order is one to five, seven, nine, ten, then more levels.
			if (menuIndex == 5){
				levelSevenText.renderer.material.color = Color.blue;
				levelSeven = true;
			}else{
				levelSevenText.renderer.material.color = Color.white;
				levelSeven = false;
			}

			if (menuIndex == 6){
				levelNineText.renderer.material.color = Color.blue;
				levelNine = true;
			}else{
				levelNineText.renderer.material.color = Color.white;
				levelNine = false;
			}

			if (menuIndex == 7){
				levelTenText.renderer.material.color = Color.blue;
				levelTen = true;
			}else{
				levelTenText.renderer.material.color = Color.white;
				levelTen = false;
			}

			if (menuIndex == 8){
				moreLevelsText.renderer.material.color = Color.blue;
				moreLevels = true;
			}else{
				moreLevelsText.renderer.material.color = Color.white;
				moreLevels = false;
			}
		}

		//Checking for button presses
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)){
			// Flags do not always load the scene with their own number: levelTwo loads Level4,
			// levelThree Level7, levelFour Level5, levelFive Level2 and levelSeven Level3.
			if (levelOne){
				Destroy (mainCamera);
				Application.LoadLevel ("Level1");
			}
			else if (levelTwo){
				Destroy (mainCamera);
				Application.LoadLevel ("Level4");
			}
			else if (levelThree){
				Destroy (mainCamera);
				Application.LoadLevel ("Level7");
			}
			else if (levelFour){
				Destroy (mainCamera);
				Application.LoadLevel ("Level5");
			}
			else if (levelFive){
				Destroy (mainCamera);
				Application.LoadLevel ("Level2");
			}
			else if (levelSix){
				Destroy (mainCamera);
				Application.LoadLevel ("Level6");
			}
			else if (levelSeven){
				Destroy (mainCamera);
				Application.LoadLevel ("Level3");
			}
			else if (levelEight){
				Destroy (mainCamera);
				Application.LoadLevel ("Level8");
			}
			else if (levelNine){
				Destroy (mainCamera);
				Application.LoadLevel ("Level9");
			}
			else if (levelTen){
				Destroy (mainCamera);
				Application.LoadLevel ("Level10");
			}
			else if (moreLevels){
				// The camera is kept alive here so it carries over into LevelSelect2.
				DontDestroyOnLoad(mainCamera.transform);
				Application.LoadLevel ("LevelSelect2");
			}
			else if (levelDEMO){
				Destroy (mainCamera);
				Application.LoadLevel ("Level15");
			}
		}
	}
}
