// The console host, doing Unity's part: it builds the results scene and plays typed frames and calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host {
	static List<GameObject> scene;

	static void Main(string[] args){
		Load (args);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	public static void Load(string[] args){
		// Each load is a new run.
		PlayerPrefs.DeleteAll ();
		scene = new List<GameObject> ();
		foreach (Type type in new[] { typeof(GameManager), typeof(AudioClipManager), typeof(GirlGameConfigs), typeof(PlayfabFBManager), typeof(RatePopup), typeof(ResultPage), typeof(FPSDisplay) }) {
			Component component = Add (type.Name).AddComponent (type);
			// Public fields declared on the type itself get a new object, component or sprite
			// named after the field; other fields stay unset.
			foreach (FieldInfo field in type.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				if (field.FieldType == typeof(GameObject)) {
					field.SetValue (component, Add (field.Name));
				} else if (field.FieldType.IsSubclassOf (typeof(Component))) {
					field.SetValue (component, Add (field.Name).AddComponent (field.FieldType));
				} else if (field.FieldType == typeof(Sprite)) {
					field.SetValue (component, new Sprite { name = field.Name });
				}
			}
		}
		// A GameObject field gets a bare object, so these four get an Image or Button added by
		// name.
		Find ("promoImg1").AddComponent (typeof(Image));
		Find ("promoImg2").AddComponent (typeof(Image));
		Find ("promoImg3").AddComponent (typeof(Image));
		Find ("rateBtn").AddComponent (typeof(Button));
		Find ("AudioClipManager").GetComponent<AudioClipManager> ().clips = new[] { new AudioClip { name = "pop" }, new AudioClip { name = "click" } };
		Find ("GirlGameConfigs").GetComponent<GirlGameConfigs> ().gameName = "My Game";
		// Runs after every field is set and before the lines below, which need GameManager.mee set
		// by Awake.
		scene.ForEach (obj => obj.SendMessage ("Awake"));

		// Fewer than four args or a non-number throws, and Load does not catch it.
		GameManager.myPlayerMass = int.Parse (args[0]);
		GameManager.mee.enemiesKilledCount = int.Parse (args[1]);
		GameManager.mee.coinsCollectedCount = int.Parse (args[2]);
		GameManager.levelNumber = int.Parse (args[3]);
		GameManager.isOfflineMode = args.Length > 4 && args[4] == "offline";
	}

	public static void Run(string line){
		string[] words = line.Split (' ');
		try {
			if (words[0] == "frame") {
				Time.deltaTime = float.Parse (words[1]);
				// The whole Update pass ends before the OnGUI pass starts, as in a Unity frame.
				scene.ForEach (obj => obj.SendMessage ("Update"));
				scene.ForEach (obj => obj.SendMessage ("OnGUI"));
			} else {
				// The remaining words become the method's string arguments: "ResultPage Open"
				// calls Open with none; an unknown object name or arguments that don't fit the
				// method throw into the catch.
				Find (words[0]).SendMessage (words[1], words.Skip (2).ToArray ());
			}
		} catch (Exception e) {
			// As in Unity, a failure is logged and play goes on.
			Debug.Log (e.GetBaseException ().Message);
		}
	}

	static GameObject Add(string name){
		GameObject obj = new GameObject (name);
		scene.Add (obj);
		return obj;
	}

	static GameObject Find(string name){
		return scene.Find (obj => obj.name == name);
	}
}
