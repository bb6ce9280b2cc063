// Stands in for the Unity engine and its UI, with no renderer: each change on screen prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static implicit operator bool(Object obj){
			// Only a null reference counts as false here, unlike Unity, where a destroyed object
			// also compares false.
			return obj != null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
		}

		/// <summary>
		/// Only prints and keeps no active state, unlike Unity, which deactivates the object.
		/// </summary>
		public void SetActive(bool value){
			Debug.Log(name + (value ? " shown" : " hidden"));
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		public Component AddComponent(Type type){
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string method, params object[] args){
			foreach (Component component in components) {
				MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A name no component has is skipped silently here, unlike Unity, whose default
				// options log an error when nothing receives the message.
				if (info != null) {
					info.Invoke(component, args);
				}
			}
		}
	}

	public class Transform {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero = new Vector3(), one = new Vector3 { x = 1, y = 1, z = 1 };
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position){
			Debug.Log("Sound: " + clip.name);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, unlike Unity, which saves them to disk.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0){
			return prefs.GetValueOrDefault(key) is int value ? value : defaultValue;
		}

		public static void SetInt(string key, int value){
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = ""){
			return prefs.GetValueOrDefault(key) as string ?? defaultValue;
		}

		public static void SetString(string key, string value){
			prefs[key] = value;
		}

		public static void DeleteAll(){
			prefs.Clear();
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static int targetFrameRate;

		public static void LoadLevel(string name){
			Debug.Log("Level loaded: " + name);
		}

		public static void OpenURL(string url){
			Debug.Log("URL opened: " + url);
		}
	}

	public static class QualitySettings {
		public static int vSyncCount;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style){
			Debug.Log("GUI: " + text);
		}
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height){
		}
	}

	public struct Color {
		public Color(float r, float g, float b, float a){
		}
	}

	public enum TextAnchor { UpperLeft }
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text { set { Debug.Log(gameObject.name + ": " + value); } }
	}

	public class Image : MonoBehaviour {
		public Sprite sprite { set { Debug.Log(gameObject.name + " sprite: " + value.name); } }
	}

	public class Button : MonoBehaviour {
		public bool interactable { set { Debug.Log(gameObject.name + " interactable: " + value); } }
	}
}
