// Stands in for PlayFab's client SDK and the game's server behind it: the cloud script saveUserMyData and player statistics.
using System;
using System.Collections.Generic;
using System.Text.Json;
using PlayFab.ClientModels;
using PlayFab.Json;

namespace PlayFab.Json {
	public class JsonObject : Dictionary<string, object> {
	}
}

namespace PlayFab.ClientModels {
	public class ExecuteCloudScriptRequest {
		public string FunctionName;
		public object FunctionParameter;
		public bool? GeneratePlayStreamEvent;
	}

	public class ExecuteCloudScriptResult {
		public object FunctionResult;
	}

	public class StatisticUpdate {
		public string StatisticName;
		public int Value;
	}

	public class UpdatePlayerStatisticsRequest {
		public List<StatisticUpdate> Statistics;
	}

	public class UpdatePlayerStatisticsResult {
	}
}

namespace PlayFab {
	public class PlayFabError {
		public string ErrorMessage;
	}

	public static class PlayFabClientAPI {
		static Dictionary<string, string> userData = new Dictionary<string, string>();
		static Dictionary<string, int> statistics = new Dictionary<string, int>();

		/// <summary>
		/// Runs the cloud script in process, needs no login and calls back before returning, unlike
		/// PlayFab, which needs a logged-in player and calls back later, after a web request.
		/// </summary>
		public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback){
			if (request.FunctionName != "saveUserMyData") {
				errorCallback(new PlayFabError { ErrorMessage = "CloudScriptNotFound" });
				return;
			}
			Dictionary<string, string> args = JsonSerializer.Deserialize<Dictionary<string, string>>(JsonSerializer.Serialize(request.FunctionParameter));
			if (string.IsNullOrEmpty(args["key"])) {
				errorCallback(new PlayFabError { ErrorMessage = "key is empty" });
				return;
			}
			userData[args["key"]] = args["data"];
			resultCallback(new ExecuteCloudScriptResult { FunctionResult = new JsonObject { { "key", args["key"] }, { "data", args["data"] } } });
		}

		public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback){
			foreach (StatisticUpdate update in request.Statistics) {
				statistics[update.StatisticName] = update.Value;
			}
			resultCallback(new UpdatePlayerStatisticsResult());
		}
	}
}
