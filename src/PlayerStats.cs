/*
 * Shows the lifetime statistics held in Save_Load's static counters, one UI Text per counter.
 * Every Text field must be assigned in the Inspector, because Update writes to all of them without
 * checking for null.
 */
using UnityEngine;
using UnityEngine.UI;



public class PlayerStats : MonoBehaviour {

	public Text ScoreLTDValue;
	
	public Text BeakolaLTDValue;
	public Text RadBeakLTDValue;
	public Text CoinsLTDValue;
	public Text MapsLTDValue;
	public Text ChiliLTDValue;
	public Text BirdsLitUpValue;		
	public Text RewardAdsWatchedLTDValue;
	public Text ReplayNumLTDValue;
	public Text ScreenShareValue;
	
	public Text AmericanFlagLTDValue;
	public Text BurgerLTDValue;
	public Text SodaCupLTDValue;
	public Text FriesLTDValue;
	public Text BombPopLTDValue; 

	/// <summary>
	/// Rewrites every label each frame instead of on change. A counter updated by another script
	/// therefore shows within one frame, and no script has to send a notification.
	/// </summary>
	void Update () {
		
		// The float score is formatted with default ToString, so its decimals show as stored, for
		// example 1234.5.
		ScoreLTDValue.text = Save_Load.PersistentLTDScore.ToString(); //displays current lifetime score value

		BeakolaLTDValue.text = Save_Load.PersistentBeakolaCollected.ToString();
		RadBeakLTDValue.text = Save_Load.PersistentRadbeakCollected.ToString();
		CoinsLTDValue.text = Save_Load.PersistentCoinsCollected.ToString();
		MapsLTDValue.text = Save_Load.PersistentMapsCollected.ToString();
		ChiliLTDValue.text = Save_Load.PersistentChilisCollected.ToString();
		BirdsLitUpValue.text = Save_Load.PersistentBirdsLitUp.ToString();
		RewardAdsWatchedLTDValue.text = Save_Load.PersistentRewardAdCount.ToString();
		ReplayNumLTDValue.text = Save_Load.PersistentReplayCount.ToString();
		ScreenShareValue.text = Save_Load.PersistentShareCount.ToString();
		
		// The last five labels show item counters from their own Save_Load fields, in the same
		// order as those fields are declared in MivitecData.
		AmericanFlagLTDValue.text = Save_Load.PersistentFlag2018.ToString();
		BurgerLTDValue.text = Save_Load.PersistentBurger2018.ToString();
		SodaCupLTDValue.text = Save_Load.PersistentCup2018.ToString();
		FriesLTDValue.text = Save_Load.PersistentFries2018.ToString();
		BombPopLTDValue.text = Save_Load.PersistentBombPop2018.ToString();

	}
}
