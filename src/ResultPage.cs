/*
 * End-of-round result screen. Awake records the promo positions and hides the page. Open shows the
 * page and, when not offline, leaves the Photon room and disconnects. It then fills in the round's
 * stats, animates the popup and buttons in, and shows one of three promo layouts, rotating through
 * them with the PlayerPrefs key "promoType". Finally it reports to GirlGameConfigs when that
 * instance exists. The click handlers play sound 1 and then load the menu, open the rate popup,
 * share, open promo links or start a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultPage : MonoBehaviour {
	/// <summary>
	/// Holds the instance whose Awake ran last.
	/// </summary>
	public static ResultPage mee = null;
	public Text sizeCount;
	public Text enemiesCollectedCount;
	public Text coinsTxt;
	public GameObject popUp;
	public GameObject nextBtn;
	public GameObject rateBtn;
	public GameObject shareBtn;
	public GameObject moreGamesImg;
	public GameObject title;
	public GameObject updateFidgetBtn;
	public GameObject promoType1;
	public GameObject promoType1Box;
	public Vector3 promoType1Pos;
	public Vector3 promoType2Pos;
	public Vector3 promoType3Pos;
	public GameObject promoType2;
	public GameObject promoType2Box;
	public GameObject promoType3;
	public GameObject promoType3Box;
	
	/// <summary>
	/// Set from PlayerPrefs "promoType" in Open; 0, 1 and 2 each select a promo layout, and any
	/// other value shows none.
	/// </summary>
	public static int promoDisplayType = 0;
	
	public GameObject promoImg1;
	public GameObject promoImg2;
	public GameObject promoImg3;
	/// <summary>
	/// Local y of promoImg2 taken in Awake; the type 2 animation bobs the image down to 15 below
	/// this.
	/// </summary>
	float promoImg2DefaultPos = 0;


	void Awake(){
		mee = this;

		// Captured before any tween runs, so Open can put each promo back at its resting place
		// before animating it.
		promoType1Pos = promoType1.transform.localPosition;
		
		promoType2Pos = promoType2.transform.localPosition;
		
		promoType3Pos = promoType3.transform.localPosition;
		
		promoImg2DefaultPos = promoImg2.transform.localPosition.y;

		// The page starts hidden and becomes visible only through Open.
		this.gameObject.SetActive (false);
	}
	
	public void Open(){
		this.gameObject.SetActive (true);
		if (!GameManager.isOfflineMode) {
			PhotonNetwork.LeaveRoom();
			PhotonNetwork.Disconnect();
		}
		
		this.gameObject.transform.localPosition = Vector3.zero;
		
		sizeCount.text = GameManager.myPlayerMass + "";
		enemiesCollectedCount.text = GameManager.mee.enemiesKilledCount + "";
		coinsTxt.text = GameManager.mee.coinsCollectedCount + "";


		// Starts the popup 1000 units below its local position and springs it back over 0.5 s.
		iTween.MoveFrom (popUp, iTween.Hash ("y", -1000, "time", 0.5f, "delay", 0,"islocal", true, "easetype", iTween.EaseType.spring));

		// Stopping any running tween and resetting the scale keeps a reopened page from scaling in
		// from a half-finished value. The other buttons follow the same pattern.
		iTween.Stop (nextBtn);
		nextBtn.transform.localScale = Vector3.one;
		iTween.ScaleFrom (nextBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.spring));

		promoType1.SetActive (false);
		promoType2.SetActive (false);
		promoType3.SetActive (false);
		// The promo appears only when the config instance and all three icons exist. Otherwise all
		// three layouts stay hidden and the rotation does not advance.
		if(GirlGameConfigs.mee!=null && GirlGameConfigs.moreIcon2!=null && GirlGameConfigs.moreIcon3!=null && GirlGameConfigs.moreIcon4!=null ){
			promoDisplayType = PlayerPrefs.GetInt("promoType", 0);
			if(promoDisplayType == 0){
				//type 1
				promoType1.SetActive (true);
				promoImg1.GetComponent<Image>().sprite = GirlGameConfigs.moreIcon2;
				promoType1.SetActive (true);
				
				promoType1.transform.localPosition = promoType1Pos;
				
				iTween.MoveFrom (promoType1, iTween.Hash ("y", 1000, "time", 0.4f, "delay", 0.5f,"islocal", true, "easetype", iTween.EaseType.spring));
				
				iTween.RotateTo (promoType1, iTween.Hash("z", 3, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.RotateTo (promoType1Box, iTween.Hash("z", 5, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
			}else if(promoDisplayType == 1){
				//type 2
				promoType2.SetActive (true);
				promoImg2.GetComponent<Image>().sprite = GirlGameConfigs.moreIcon3;
				promoType2.SetActive (true);
				
				promoType2.transform.localPosition = promoType2Pos;
				
				iTween.MoveTo (promoImg2, iTween.Hash("y", promoImg2DefaultPos-15, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (promoType2Box, iTween.Hash("y", 0.85f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
			}else if(promoDisplayType == 2){
				//type 3
				promoType3.SetActive (true);
				promoImg3.GetComponent<Image>().sprite = GirlGameConfigs.moreIcon4;
				promoType3.SetActive (true);
				
				promoType3.transform.localPosition = promoType3Pos;
				
				iTween.RotateTo (promoType3Box, iTween.Hash("z", 5, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.RotateTo (promoType3, iTween.Hash("z", 10, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				// Drifts the type 3 promo toward y 1000 over 16 s, restarting from its start on
				// each loop.
				iTween.MoveTo (promoType3, iTween.Hash("y", 1000, "time", 16, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad,"looptype", iTween.LoopType.loop)); 
			}
			
			// Advances the rotation for the next Open: 0→1, 1→2, 2→0. A stored 5 shows no promo
			// here and writes 0 (6 > 2).
			int newVal = promoDisplayType + 1;
			if(newVal > 2){
				newVal = 0;
			}
			PlayerPrefs.SetInt("promoType", newVal);
		}
		
		
		
		

		// The upgrade button is shown, and pops in, only while some spinner is still locked.
		if (isUnlockedAllSpinners ()) {
			updateFidgetBtn.SetActive (false);
		} else {
			updateFidgetBtn.SetActive (true);
			iTween.Stop (updateFidgetBtn);
			updateFidgetBtn.transform.localScale = Vector3.one;

			iTween.ScaleFrom (updateFidgetBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 0.4f, "islocal", true, "easetype", iTween.EaseType.spring));
		}
		iTween.Stop (rateBtn);
		rateBtn.transform.localScale = Vector3.one;
		
		iTween.ScaleFrom (rateBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));

		// The rate button stays visible but cannot be pressed once "rated" holds "true".
		if (PlayerPrefs.GetString ("rated") == "true") {
			rateBtn.GetComponent<Button>().interactable = false;
		}

		iTween.Stop (shareBtn);
		shareBtn.transform.localScale = Vector3.one;
		
		iTween.ScaleFrom (shareBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));


		Debug.Log ("------ result page levelNumber="+GameManager.levelNumber);
		
		if(GirlGameConfigs.mee){
			// Pushes the stored best score, or the current mass when no best score has been saved.
			GirlGameConfigs.mee.PushLeaderStats("size", PlayerPrefs.GetInt(StoreManager.Best_Score, GameManager.myPlayerMass), true);
			GirlGameConfigs.mee.AnalyticsLevelUp(GameManager.levelNumber, GameManager.selectedFidgetIndex, GameManager.myPlayerMass);
			GirlGameConfigs.mee.showRotationAds (GameManager.levelNumber, AdsPageType.lc, false);
		}
	}





	
	public void playClick(){
		AudioClipManager.Instance.Play (1);

		Application.LoadLevel ("Menu");
	}


	public void RateClick(){
		AudioClipManager.Instance.Play (1);

		RatePopup.Instance.Open (
			GirlGameConfigs.mee.gameName,
			GirlGameConfigs.rateMessage
			);
	}

	public void shareClick(){
		AudioClipManager.Instance.Play (1);

		GirlGameConfigs.mee.shareFB (string.Empty);
	}

	public void moreGamesIconClick(){
		Debug.Log ("more games icon link="+GirlGameConfigs.moreiconlink);
		AudioClipManager.Instance.Play (1);
		Application.OpenURL (GirlGameConfigs.moreiconlink);
	}

	public void updateFidgetClick(){
		AudioClipManager.Instance.Play (1);
		GirlGameConfigs.mee.BUY (4, true);
	}



	/// <summary>
	/// Checks the keys "s0" to "s49" and returns false at the first one that is missing or equal to
	/// "false". It returns true only when all 50 hold another value.
	/// </summary>
	bool isUnlockedAllSpinners(){
		for(int i=0;i<50;i++){
			if(PlayerPrefs.GetString("s"+i, "false") == "false"){
				return false;
			}
		}
		
		return true;
	}

	/// <summary>
	/// Each promo handler opens the link that belongs to the icon shown in its layout (icon 2 with
	/// link 2, and so on).
	/// </summary>
	public void promoType1Click(){
		AudioClipManager.Instance.Play (1);
		Application.OpenURL (GirlGameConfigs.moreiconlink2);
	}
	
	public void promoType2Click(){
		AudioClipManager.Instance.Play (1);
		Application.OpenURL (GirlGameConfigs.moreiconlink3);
	}
	
	public void promoType3Click(){
		AudioClipManager.Instance.Play (1);
		Application.OpenURL (GirlGameConfigs.moreiconlink4);
	}
}
