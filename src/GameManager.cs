/*
 * Keeps round state: static mode, mass, level and fidget index, plus kill and coin counts on the
 * instance in mee.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager mee;
	public static bool isOfflineMode;
	public static int myPlayerMass;
	public static int levelNumber;
	public static int selectedFidgetIndex;
	public int enemiesKilledCount;
	public int coinsCollectedCount;

	void Awake(){
		mee = this;
	}
}
