/*
 * Drives the second level-select screen from the keyboard. Up and Down move menuIndex through
 * 0..10. Each frame, the matching TextMesh turns blue and its flag becomes true, while every other
 * item goes white and false. Space, Return or keypad Enter then loads the scene for the first true
 * flag, in the same way that levelSelect2 handles clicks. Buttons in levelSelect2 send mouseOver
 * to this object on hover, which freezes the highlight update so mouse and keyboard do not both
 * recolour items. Escape or Backspace returns to the first select scene.
 */
using UnityEngine;

public class levelSelect2Keyboard : MonoBehaviour
{
	//Variables
	public int menuIndex;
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

	public TextMesh levelElevenText;
	public TextMesh levelTwelveText;
	public TextMesh levelThirteenText;
	public TextMesh levelFourteenText;
	public TextMesh levelFifteenText;
	public TextMesh levelSixteenText;
	public TextMesh levelSeventeenText;
	public TextMesh levelEighteenText;
	public TextMesh levelNineteenText;
	public TextMesh levelTwentyText;
	public TextMesh moreLevelsText;

	public GameObject mainCamera;

	/// <summary>
	/// True while the mouse is over a levelSelect2 button; written only through mouseOver.
	/// </summary>
	public bool mouseOverp;

	//Frame Rendered Functions
	public void Start(){
		mainCamera = GameObject.FindWithTag("MainCamera"); //Find the main camera
	}

	/// <summary>
	/// Sent by the hovered item in levelSelect2.
	/// </summary>
	public void mouseOver (bool mouseIsOver) {
		this.mouseOverp = mouseIsOver;
	}

	public void Update () {

		//Menu indexing
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace)){
			Application.LoadLevel ("LevelSelect");
		}

		// The guards clamp the index: Up is ignored at 0, and Down only increments from 9 or less,
		// so 9 goes to 10 and then stops.
		if (Input.GetKeyDown(KeyCode.UpArrow) && menuIndex >= 1){
			menuIndex--;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow) && menuIndex <= 9){
			menuIndex++;
		}


		// Skipped while hovering, so the flags keep the values from the last keyboard-driven frame
		// and Enter still acts on that item, even while the mouse highlights another.
		if (mouseOverp == false){
			//Menu item updating.
			if (menuIndex == 0){
				// Both branches run for every item each frame, so moving from 3 to 4 turns
				// Fourteen white and Fifteen blue in the same frame, leaving one item blue.
				levelElevenText.renderer.material.color = Color.blue;
				levelEleven = true;
			}else{
				levelElevenText.renderer.material.color = Color.white;
				levelEleven = false;
			}

			if (menuIndex == 1){
				levelTwelveText.renderer.material.color = Color.blue;
				levelTwelve = true;
			}else{
				levelTwelveText.renderer.material.color = Color.white;
				levelTwelve = false;
			}

			if (menuIndex == 2){
				levelThirteenText.renderer.material.color = Color.blue;
				levelThirteen = true;
			}else{
				levelThirteenText.renderer.material.color = Color.white;
				levelThirteen = false;
			}

			if (menuIndex == 3){
				levelFourteenText.renderer.material.color = Color.blue;
				levelFourteen = true;
			}else{
				levelFourteenText.renderer.material.color = Color.white;
				levelFourteen = false;
			}

			if (menuIndex == 4){
				levelFifteenText.renderer.material.color = Color.blue;
				levelFifteen = true;
			}else{
				levelFifteenText.renderer.material.color = Color.white;
				levelFifteen = false;
			}

			if (menuIndex == 5){
				levelSixteenText.renderer.material.color = Color.blue;
				levelSixteen = true;
			}else{
				levelSixteenText.renderer.material.color = Color.white;
				levelSixteen = false;
			}

			if (menuIndex == 6){
				levelSeventeenText.renderer.material.color = Color.blue;
				levelSeventeen = true;
			}else{
				levelSeventeenText.renderer.material.color = Color.white;
				levelSeventeen = false;
			}

			if (menuIndex == 7){
				levelEighteenText.renderer.material.color = Color.blue;
				levelEighteen = true;
			}else{
				levelEighteenText.renderer.material.color = Color.white;
				levelEighteen = false;
			}

			if (menuIndex == 8){
				levelNineteenText.renderer.material.color = Color.blue;
				levelNineteen = true;
			}else{
				levelNineteenText.renderer.material.color = Color.white;
				levelNineteen = false;
			}

			if (menuIndex == 9){
				levelTwentyText.renderer.material.color = Color.blue;
				levelTwenty = true;
			}else{
				levelTwentyText.renderer.material.color = Color.white;
				levelTwenty = false;
			}

			if (menuIndex == 10){
				moreLevelsText.renderer.material.color = Color.blue;
				moreLevels = true;
			}else{
				moreLevelsText.renderer.material.color = Color.white;
				moreLevels = false;
			}
		}

		//Checking for button presses
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)){
			if (levelEleven){
				// The camera survives scene loads from the select screens, so it is destroyed here
				// to keep it out of the level.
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
				// Unlike the level branches, the camera is kept so it survives the load into
				// LevelSelect3.
				DontDestroyOnLoad(mainCamera.transform);
				Application.LoadLevel ("LevelSelect3");
			}
		}
	}
}
