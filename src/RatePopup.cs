/*
 * Hides itself on Awake, shows a title and message on Open, and on rateClick marks rated in
 * PlayerPrefs and opens storeLink.
 */
using UnityEngine;
using UnityEngine.UI;

public class RatePopup : MonoBehaviour {
	public static RatePopup Instance;
	public Text titleTxt;
	public Text messageTxt;

	void Awake(){
		Instance = this;
		this.gameObject.SetActive (false);
	}

	public void Open(string title, string message){
		this.gameObject.SetActive (true);
		titleTxt.text = title;
		messageTxt.text = message;
	}

	public void rateClick(){
		PlayerPrefs.SetString ("rated", "true");
		Application.OpenURL (GirlGameConfigs.storeLink);
	}
}
