/*
 * Tests the menu and pause scripts by driving Game.Begin and Game.Frame and matching prefixes or
 * suffixes of the status line that Show builds: the scene name, then the blue, shown, buttons,
 * timeScale and music parts. All state lives in static fields that Begin resets, so one test can
 * restart with Begin several times.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a freshly loaded scene and plays frames through the example, as a user
/// would, reading what the screen shows after each.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Plays each line as a full frame and returns only the last frame's screen, or null if no
	/// lines are given.
	/// </summary>
	static string Frames(params string[] lines) {
		string shown = null;
		foreach (string line in lines){
			shown = Game.Frame(line);
		}
		return shown;
	}

	static string[] Down(int times) {
		return Enumerable.Repeat("DownArrow", times).ToArray();
	}

	/// <summary>
	/// Looks the camera up by tag, so this is null once the object has left GameObject.all.
	/// </summary>
	static GameObject Camera() {
		return GameObject.FindWithTag("MainCamera");
	}

	//The six jobs

	[Fact]
	public void MainMenuByKeyboard() {
		// Begin has already played one frame, so Start has run and the cursor shows.
		Assert.StartsWith("MainMenu | blue: playButton |", Game.Begin("MainMenu"));
		Assert.StartsWith("MainMenu | blue: shopButton |", Frames(Down(2)));
		// The trailing space matters: a scene Load doesn't build prints as "Shop (not part of this
		// project: loads empty)", and the space also keeps "Level1 " from matching "Level12".
		Assert.StartsWith("Shop ", Game.Frame("Return"));
		Game.Begin("MainMenu");
		// Frame appends " | quit" and returns before loading any scene.
		Assert.EndsWith("| quit", Frames(Down(3).Append("KeypadEnter").ToArray()));
	}

	[Fact]
	public void MainMenuByMouse() {
		Game.Begin("MainMenu");
		// Names lists objects in creation order, so autoGenerator, made before playButton, prints
		// first.
		Assert.StartsWith("MainMenu | blue: autoGenerator playButton |", Game.Frame("OnMouseEnter autoGenerator"));
		Assert.StartsWith("MainMenu | blue: autoGenerator playButton |", Game.Frame("DownArrow"));
		Assert.StartsWith("MainMenu | blue: creditsButton |", Game.Frame("OnMouseExit autoGenerator"));
		Assert.StartsWith("SongBrowser ", Game.Frame("OnMouseUp autoGenerator"));
		Game.Begin("MainMenu");
		Assert.EndsWith("| quit", Game.Frame("OnMouseUp quitButton"));
	}

	[Fact]
	public void LevelSelectByKeyboard() {
		Assert.StartsWith("LevelSelect | blue: levelOne |", Game.Begin("LevelSelect"));
		Assert.StartsWith("Level1 ", Game.Frame("Return"));
		Game.Begin("LevelSelect");
		Assert.StartsWith("MainMenu ", Game.Frame("Backspace"));
	}

	[Fact]
	public void SecondLevelSelectByMouse() {
		Game.Begin("LevelSelect2");
		Assert.StartsWith("LevelSelect2 | blue: levelEleven levelFifteen |", Game.Frame("OnMouseEnter levelFifteen"));
		Assert.StartsWith("Level15 ", Game.Frame("OnMouseUp levelFifteen"));
		Game.Begin("LevelSelect2");
		Assert.StartsWith("LevelSelect3 ", Game.Frame("OnMouseUp moreLevels"));
	}

	[Fact]
	public void SecondLevelSelectByKeyboard() {
		Assert.StartsWith("LevelSelect2 | blue: levelEleven |", Game.Begin("LevelSelect2"));
		Assert.StartsWith("LevelSelect2 | blue: levelTwelve |", Game.Frame("DownArrow"));
		Assert.StartsWith("Level12 ", Game.Frame("Space"));
		Game.Begin("LevelSelect2");
		Assert.StartsWith("LevelSelect ", Game.Frame("Escape"));
	}

	[Fact]
	public void PauseInALevel() {
		// Level7 falls within Level1 to Level20, so Load builds the hidden texts and starts their
		// music; Begin has set timeScale to 1.
		Assert.EndsWith("shown: none | buttons: none | timeScale 1 | music on", Game.Begin("Level7"));
		Assert.EndsWith("shown: optionsBtn quitBtn | buttons: none | timeScale 0 | music off", Game.Frame("Pause"));
		// Buttons print in drawing order, each with its Rect as x,y and width x height.
		string options = "| buttons: Graphics Options (800,220 100x50), Sound Options (800,150 100x50), Other Options (800,100 100x50) |";
		Assert.Contains(options, Game.Frame("OnMouseUp optionsBtn"));
		// An empty frame still draws the options, so the menu stays open and isn't a one-frame
		// reply.
		Assert.Contains(options, Game.Frame(""));
		// The hovered text must be shown, or Frame drops the mouse message.
		Assert.EndsWith("| quit", Game.Frame("OnMouseUp quitBtn"));
	}

	//The rules the jobs rest on

	[Fact]
	public void CursorsStopAtBothEnds() {
		Game.Begin("MainMenu");
		Assert.StartsWith("MainMenu | blue: playButton |", Game.Frame("UpArrow"));
		Assert.StartsWith("MainMenu | blue: quitButton |", Frames(Down(4)));
		Game.Begin("LevelSelect");
		Assert.StartsWith("LevelSelect | blue: levelOne |", Game.Frame("UpArrow"));
		// Nine entries need eight steps to reach moreLevels, so the ninth press checks that the
		// cursor stays there.
		Assert.StartsWith("LevelSelect | blue: moreLevels |", Frames(Down(9)));
		Game.Begin("LevelSelect2");
		Assert.StartsWith("LevelSelect2 | blue: levelEleven |", Game.Frame("UpArrow"));
		Assert.StartsWith("LevelSelect2 | blue: moreLevels |", Frames(Down(11)));
	}

	[Fact]
	public void WhileHoveringKeyboardLeavesColoursAndEnterActsOnLastChoice() {
		Game.Begin("MainMenu");
		Frames("DownArrow", "OnMouseEnter shopButton", "DownArrow");
		Assert.StartsWith("CreditsScreen ", Game.Frame("Return"));
		Game.Begin("LevelSelect2");
		Assert.StartsWith("LevelSelect2 | blue: levelEleven levelTwenty |", Frames("OnMouseEnter levelTwenty", "DownArrow"));
		Assert.StartsWith("Level11 ", Game.Frame("Return"));
	}

	[Fact]
	public void FirstLevelSelectEntriesLoadTheirScenes() {
		Game.Begin("LevelSelect");
		Assert.StartsWith("Level4 ", Frames(Down(1).Append("Return").ToArray()));
		Game.Begin("LevelSelect");
		Assert.StartsWith("Level3 ", Frames(Down(5).Append("Return").ToArray()));
		Game.Begin("LevelSelect");
		Assert.StartsWith("LevelSelect2 ", Frames(Down(8).Append("Return").ToArray()));
	}

	[Fact]
	public void CameraIsKeptForTheNextPageAndDestroyedBeforeALevelOrTheMainMenu() {
		Game.Begin("LevelSelect");
		GameObject camera = Camera();
		// The extra empty frame lets the new scene's scripts run Start. Camera() in Load only
		// makes a camera when no tagged one is left, so Same shows that the kept one was reused.
		Frames(Down(8).Append("Return").Append("").ToArray());
		Assert.Same(camera, Camera());
		Game.Frame("Escape");
		Assert.Same(camera, Camera());
		Game.Frame("");
		Assert.StartsWith("MainMenu ", Game.Frame("Escape"));
		Assert.Null(Camera());

		foreach (string enter in new[] { "Return", "OnMouseUp levelTwelve", "Escape" }){
			Game.Begin("LevelSelect");
			Frames(Down(8).Append("Return").Append("").ToArray());
			// Each way in reaches LevelSelect2's choices; after Escape, the Return is pressed back
			// on LevelSelect.
			Assert.StartsWith("Level", Frames(enter, "Return"));
			Assert.Null(Camera());
		}
	}

	[Fact]
	public void BackButtonAnswersOnlyAClickInsideIt() {
		Game.Begin("LevelSelect2");
		// Rect.Contains counts the left and top edges as inside and the right and bottom edges as
		// outside; these clicks sit at 1439 and 1640 across and at 809 and 910 down, while the hit
		// below is at 1440,810.
		Assert.StartsWith("LevelSelect2 ", Frames("click 1439 850", "click 1640 850", "click 1500 809", "click 1500 910"));
		Assert.StartsWith("LevelSelect ", Game.Frame("click 1440 810"));
	}

	[Fact]
	public void PauseTwiceRestoresTimeTextsAndMusicAndHidesOptions() {
		Game.Begin("Level3");
		Frames("Pause", "OnMouseUp optionsBtn");
		// A second Pause undoes the first: the texts are hidden, the options are gone, time runs
		// and the music plays.
		Assert.EndsWith("shown: none | buttons: none | timeScale 1 | music on", Game.Frame("Pause"));
	}
}
