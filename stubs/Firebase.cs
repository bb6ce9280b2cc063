// Stands in for Firebase Analytics: it prints each event with its parameters.
using System.Linq;

namespace Firebase.Analytics {
	public class Parameter {
		public string name;
		public long value;

		public Parameter(string name, long value){
			this.name = name;
			this.value = value;
		}
	}

	public static class FirebaseAnalytics {
		public static void LogEvent(string name, params Parameter[] parameters){
			UnityEngine.Debug.Log("Analytics: " + name + string.Concat(parameters.Select(p => " " + p.name + "=" + p.value)));
		}
	}
}
