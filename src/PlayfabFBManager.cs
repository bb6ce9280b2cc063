/*
 * Saves a key/data pair through a PlayFab cloud script call made from a scene-wide singleton,
 * logging the values the script returns or showing a toast naming the key on failure.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;
using Firebase;
using Firebase.Analytics;

public class PlayfabFBManager : MonoBehaviour
{

    public static PlayfabFBManager mee;

    public Sprite dummyPicFB;

 

    public delegate void OnFBImageLoaded();
    public static OnFBImageLoaded myFBImageLoadedevent;

 

    // Use this for initialization
    void Awake()
    {
        // Each Awake overwrites the static reference, so the last instance to wake is the one
        // other code reaches.
        mee = this;
    }



    public void _UpdateUserData(string _key, string _data)
    {
        ExecuteCloudScriptRequest request = new ExecuteCloudScriptRequest()
        {
            FunctionName = "saveUserMyData",
            FunctionParameter = new { key = _key, data = _data },
            GeneratePlayStreamEvent = false
        };


        // The call is asynchronous; neither callback has run when this method returns.
        PlayFabClientAPI.ExecuteCloudScript(request,
            result => {
                // The key and data logged here are read back from the cloud script's returned
                // object.
                PlayFab.Json.JsonObject jsonResult = (PlayFab.Json.JsonObject)result.FunctionResult;
                object key;
                jsonResult.TryGetValue("key", out key);
                object data;
                jsonResult.TryGetValue("data", out data);
                Debug.Log("Cloud saved key="+key.ToString()+ " data="+data.ToString());
            },
               error => {
                   GirlGameConfigs.jarToast("Error Saving " + _key);
               }
               );


    }

}
