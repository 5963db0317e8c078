using UnityEngine;

/// <summary>
/// One per main menu button. A click acts on the first true flag in the order quit, credits, song
/// browser, play, shop.
/// </summary>
public class mainMenu : MonoBehaviour
{
	//Public Variables
	public bool quitButtonp; //A boolean value that checks if the button is pressed
	public bool creditsButtonp;
	public bool autoGeneratorp;
	public bool playButtonp;
	public bool shopButtonp;

	public TextMesh playButton; //Used for renderering text to look different if the mouse is hovering over it
	public TextMesh creditsButton;
	public TextMesh quitButton;
	public TextMesh shopButton;

	public GameObject mainMenuKeyboard;

	//Functions
	public void Start() {
		// The name is matched exactly as written. If no object has it, Find returns null and the
		// SendMessage calls on hover throw.
		this.mainMenuKeyboard = GameObject.Find( "mainMeunKeyboardSupport" );
	}

	public void OnMouseEnter() {
		renderer.material.color = Color.blue; //Make the button blue if the mouse is over it
		// Stops keyboard highlighting so this hover colour stays.
		this.mainMenuKeyboard.SendMessage("mouseOver", true);
	}

	public void OnMouseExit() {
		renderer.material.color = Color.white;//Make the button white if the mouse is not over it
		this.mainMenuKeyboard.SendMessage("mouseOver", false);
	}

	public void OnMouseUp() {
		//Checking for button press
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

	public void Update() {
	}
}
