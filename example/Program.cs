// Plays the engine's part for the scripts in src/, and no more: it builds each scene's objects as
// the scene file would, runs one frame a line of input and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Game
{
	public const string usage = "input, one frame a line: UpArrow, DownArrow, Return, Space, KeypadEnter, Escape, Backspace, Pause, OnMouseEnter|OnMouseExit|OnMouseUp NAME (an object of the scene), click X Y, or an empty line";
	static readonly string[] mouseMessages = { "OnMouseEnter", "OnMouseExit", "OnMouseUp" };
	static readonly HashSet<GameObject> started = new HashSet<GameObject>();
	static bool sceneOfThisProject;

	public static void Main() {
		Console.WriteLine(usage);
		Console.WriteLine(Begin("MainMenu"));
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null){
			Console.WriteLine(Frame(line));
		}
	}

	/// <summary>
	/// A fresh run on a 1920x1080 screen, from the named scene, with its first frame played.
	/// </summary>
	public static string Begin(string scene) {
		GameObject.all.Clear();
		started.Clear();
		Time.timeScale = 1;
		Application.quitting = false;
		Screen.width = 1920;
		Screen.height = 1080;
		Load(scene);
		return Frame("");
	}

	/// <summary>
	/// One frame: Start on each new script, the mouse message, then Update and OnGUI on each
	/// script; a quit or a scene load happens at the end. Returns what the screen shows.
	/// </summary>
	public static string Frame(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.keyDown = null;
		Input.buttonDown = null;
		GUI.click = null;
		GameObject target = null;
		if (words.Length == 1 && Enum.GetNames<KeyCode>().Contains(words[0])){
			Input.keyDown = Enum.Parse<KeyCode>(words[0]);
		}
		else if (words.Length == 1 && words[0] == "Pause"){
			Input.buttonDown = "Pause";
		}
		else if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y)){
			GUI.click = (x, y);
		}
		else if (words.Length == 2 && mouseMessages.Contains(words[0]) && GameObject.Find(words[1]) != null){
			target = GameObject.Find(words[1]);
			// A hidden text is not under the mouse.
			if (target.GetComponent<GUIText>()?.enabled == false){
				target = null;
			}
		}
		else if (words.Length > 0){
			return "not understood: " + line + "; " + usage;
		}

		GUI.drawn.Clear();
		List<GameObject> objects = GameObject.all.ToList();
		foreach (GameObject g in objects){
			if (started.Add(g)){
				g.SendMessage("Start");
			}
		}
		target?.SendMessage(words[0]);
		objects.ForEach(g => g.SendMessage("Update"));
		GUI.inPass = true;
		objects.ForEach(g => g.SendMessage("OnGUI"));
		GUI.inPass = false;

		if (Application.quitting){
			return Show() + " | quit";
		}
		if (Application.levelToLoad != null){
			GameObject.all.RemoveAll(g => !g.kept);
			Load(Application.levelToLoad);
		}
		return Show();
	}

	/// <summary>
	/// Builds the named scene's objects, each named after the script field or flag that stands
	/// for it.
	/// </summary>
	static void Load(string scene) {
		Application.levelToLoad = null;
		Application.loadedLevelName = scene;
		GUI.drawn.Clear();
		sceneOfThisProject = true;
		if (scene == "MainMenu"){
			Menu<mainMenuKeyboard>("mainMeunKeyboardSupport", g => g.AddComponent<mainMenu>(), "p", "quitButton", "creditsButton", "autoGenerator", "playButton", "shopButton");
		}
		else if (scene == "LevelSelect"){
			Camera();
			Menu<levelSelectKeyboard>("levelSelectionKeyboardSupport", null, null, "levelOne", "levelTwo", "levelThree", "levelFour", "levelFive", "levelSeven", "levelNine", "levelTen", "moreLevels");
		}
		else if (scene == "LevelSelect2"){
			Camera();
			Menu<levelSelect2Keyboard>("levelSelectionKeyboardSupport", g => g.AddComponent<levelSelect2>(), "", "levelEleven", "levelTwelve", "levelThirteen", "levelFourteen", "levelFifteen", "levelSixteen", "levelSeventeen", "levelEighteen", "levelNineteen", "levelTwenty", "moreLevels");
		}
		else if (Enumerable.Range(1, 20).Any(n => scene == "Level" + n)){
			// The pause menu: each text carries a pauseScript wired to both texts, and the
			// music that its audio reaches.
			GameObject[] texts = { new GameObject("optionsBtn"), new GameObject("quitBtn") };
			foreach (GameObject g in texts){
				g.AddComponent<GUIText>().enabled = false;
				g.AddComponent<AudioSource>().Play();
			}
			foreach (GameObject g in texts){
				pauseScript pause = g.AddComponent<pauseScript>();
				pause.optionsp = g == texts[0];
				pause.quitp = g == texts[1];
				pause.optionsBtn = texts[0].GetComponent<GUIText>();
				pause.quitBtn = texts[1].GetComponent<GUIText>();
			}
		}
		else{
			sceneOfThisProject = false;
		}
	}

	static void Camera() {
		if (GameObject.FindWithTag("MainCamera") == null){
			new GameObject("Main Camera").tag = "MainCamera";
		}
	}

	/// <summary>
	/// The keyboard script on its own object, wired to each item's TextMesh; each item has a
	/// Renderer and, where given, a mouse script with the flag named item + flagSuffix set.
	/// </summary>
	static void Menu<TKeyboard>(string keyboardName, Func<GameObject, MonoBehaviour> addMouseScript, string flagSuffix, params string[] items) where TKeyboard : MonoBehaviour, new() {
		TKeyboard keyboard = new GameObject(keyboardName).AddComponent<TKeyboard>();
		foreach (string item in items){
			GameObject g = new GameObject(item);
			g.AddComponent<Renderer>();
			TextMesh text = g.AddComponent<TextMesh>();
			// The level selects name the field item + "Text"; the main menu names it item.
			(typeof(TKeyboard).GetField(item + "Text") ?? typeof(TKeyboard).GetField(item))?.SetValue(keyboard, text);
			if (addMouseScript != null){
				MonoBehaviour script = addMouseScript(g);
				script.GetType().GetField(item + flagSuffix).SetValue(script, true);
			}
		}
	}

	static string Show() {
		return string.Join(" | ",
			Application.loadedLevelName + (sceneOfThisProject ? "" : " (not part of this project: loads empty)"),
			"blue: " + Names(g => g.GetComponent<Renderer>()?.material.color == Color.blue),
			"shown: " + Names(g => g.GetComponent<GUIText>()?.enabled == true),
			"buttons: " + (GUI.drawn.Count == 0 ? "none" : string.Join(", ", GUI.drawn.Distinct())),
			"timeScale " + Time.timeScale,
			"music " + (GameObject.all.Any(g => g.GetComponent<AudioSource>()?.isPlaying == true) ? "on" : "off"));
	}

	static string Names(Func<GameObject, bool> which) {
		string names = string.Join(" ", GameObject.all.Where(which).Select(g => g.name));
		return names == "" ? "none" : names;
	}
}
