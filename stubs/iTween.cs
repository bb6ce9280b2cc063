// Stands in for iTween, the tweening asset: it keeps the tweens each object runs and plays none.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {
	public enum EaseType { spring, easeInOutQuad }
	public enum LoopType { pingPong, loop }

	/// <summary>
	/// Tweens are kept here, keyed by object, rather than added to the object as components the way
	/// iTween does.
	/// </summary>
	static Dictionary<GameObject, List<Hashtable>> tweens = new Dictionary<GameObject, List<Hashtable>>();

	public static Hashtable Hash(params object[] args){
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	static void Run(GameObject target, string type, Hashtable args){
		args["type"] = type;
		tweens.TryAdd(target, new List<Hashtable>());
		tweens[target].Add(args);
	}

	public static void MoveFrom(GameObject target, Hashtable args){ Run(target, "moveFrom", args); }
	public static void MoveTo(GameObject target, Hashtable args){ Run(target, "moveTo", args); }
	public static void ScaleFrom(GameObject target, Hashtable args){ Run(target, "scaleFrom", args); }
	public static void ScaleTo(GameObject target, Hashtable args){ Run(target, "scaleTo", args); }
	public static void RotateTo(GameObject target, Hashtable args){ Run(target, "rotateTo", args); }

	public static void Stop(GameObject target){
		tweens.Remove(target);
	}
}
