using UnityEngine;

public class mainMenuKeyboard : MonoBehaviour
{
	public bool mouseOverp;

	public TextMesh playButton; //Used for renderering text to look different if the mouse is hovering over it
	public TextMesh creditsButton;
	public TextMesh quitButton;
	public TextMesh shopButton;

	public bool quitButtonp; //A boolean value that checks if the button is pressed
	public bool creditsButtonp;
	public bool autoGeneratorp;
	public bool playButtonp;
	public bool shopButtonp;

	public int menuIndex;

	public void mouseOver (bool mouseIsOver) {
		this.mouseOverp = mouseIsOver;
	}

	public void Update () {
		if (Input.GetKeyDown(KeyCode.UpArrow) && menuIndex >= 1){
			menuIndex--;
		}
		// menuIndex stays within 0 to 3, in the order play, credits, shop, quit.
		if (Input.GetKeyDown(KeyCode.DownArrow) && menuIndex <= 2){
			menuIndex++;
		}

		// Exactly one of these flags becomes true each frame while the mouse is not hovering.
		// autoGeneratorp is never set here.
		if (mouseOverp == false){
			if (menuIndex == 0){
				playButton.renderer.material.color = Color.blue;
				playButtonp = true;
			}else{
				playButton.renderer.material.color = Color.white;
				playButtonp = false;
			}

			if (menuIndex == 1){
				creditsButton.renderer.material.color = Color.blue;
				creditsButtonp = true;
			}else{
				creditsButton.renderer.material.color = Color.white;
				creditsButtonp = false;
			}

			if (menuIndex == 2){
				shopButton.renderer.material.color = Color.blue;
				shopButtonp = true;
			}else{
				shopButton.renderer.material.color = Color.white;
				shopButtonp = false;
			}

			if (menuIndex == 3){
				quitButton.renderer.material.color = Color.blue;
				quitButtonp = true;
			}else{
				quitButton.renderer.material.color = Color.white;
				quitButtonp = false;
			}
		}

		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)){
			// autoGeneratorp keeps any inspector value. If true, it is checked before play and
			// shop and takes their Enter press.
			if (quitButtonp){ //checks if quit button pressed
				Application.Quit(); //Quits the application
			}
			else if (creditsButtonp){ //Checks if the credits button is pressed
				Application.LoadLevel("CreditsScreen");
			}
			else if (autoGeneratorp){ //Checks if the song browser button is pressed
				Application.LoadLevel("SongBrowser");
			}
			else if (playButtonp){ //Checks if the play button is pressed
				Application.LoadLevel("LevelSelect");
			}
			else if (shopButtonp){
				Application.LoadLevel("Shop");
			}
		}
	}
}
