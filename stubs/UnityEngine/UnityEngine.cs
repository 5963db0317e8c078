// A plain stand-in for the engine (Unity, 4.x API), not the engine itself: only the members that the
// scripts in src/ call, plus the few that example/ needs to play the engine's part.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only objects are destroyed by the scripts; null is harmless.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject.all.Remove(obj as GameObject);
		}

		/// <summary>
		/// A component stands for its object.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) {
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		//The live objects, in the order they were made
		public static readonly List<GameObject> all = new List<GameObject>();

		public string tag = "Untagged";
		public bool kept; //Survives Application.LoadLevel
		public readonly List<Component> components = new List<Component>();

		public Transform transform { get { return GetComponent<Transform>(); } }

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name) {
			return all.Find(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag) {
			return all.Find(g => g.tag == tag);
		}

		/// <summary>
		/// Calls the method on each script of this object that has it, by reflection; value is
		/// passed only to a method that takes a parameter.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()){
				System.Reflection.MethodInfo method = script.GetType().GetMethod(methodName);
				if (method != null){
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }
	public class Transform : Component { }
	public class TextMesh : Component { }
	public class GUIText : Behaviour { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static readonly Color blue = new Color(0, 0, 1, 1);
		public static readonly Color white = new Color(1, 1, 1, 1);
		public static readonly Color magenta = new Color(1, 0, 1, 1);
	}

	public enum KeyCode { UpArrow, DownArrow, Return, Space, KeypadEnter, Escape, Backspace }

	public static class Input
	{
		//What is pressed in this frame only, set by the engine's part
		public static KeyCode? keyDown;
		public static string buttonDown;

		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
		public static bool GetButtonDown(string buttonName) { return buttonDown == buttonName; }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(float pointX, float pointY) {
			return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
		}

		public override string ToString() { return x + "," + y + " " + width + "x" + height; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyle(string styleName) { }
	}

	public static class GUI
	{
		public static Color backgroundColor;
		public static bool enabled = true;

		//The mouse click of this frame, in screen points from the top left, and the buttons drawn
		public static (float x, float y)? click;
		public static readonly List<string> drawn = new List<string>();
		//Set by the engine's part while it sends OnGUI; the GUI calls work only then
		public static bool inPass;

		/// <summary>
		/// True in the frame in which the mouse clicks inside position; the first such button takes
		/// the click.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style = null) {
			if (!inPass){
				throw new System.ArgumentException("You can only call GUI functions from inside OnGUI.");
			}
			drawn.Add(text + " (" + position + ")");
			if (click.HasValue && position.Contains(click.Value.x, click.Value.y)){
				click = null;
				return true;
			}
			return false;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		//Acted on by the engine's part at the end of the frame
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() { quitting = true; }
	}
}
