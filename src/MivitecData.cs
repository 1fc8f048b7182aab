/*
 * Holds the lifetime counters, high score, lifetime score and a save date in one [Serializable]
 * object, so the whole set can be written and read together. Its field names match the Save_Load
 * statics read in the other files.
 */
using System;
using UnityEngine;

[Serializable]
class MivitecData
{
	public int PersistentGameOverCount;
	public float PersistentHighScore;
	public int PersistentBeakolaCollected;
	public int PersistentRadbeakCollected;
	public int PersistentCoinsCollected;
	public int PersistentMapsCollected;
	public int PersistentChilisCollected;
	public int PersistentBirdsLitUp;
	public int PersistentRewardAdCount;
	public int PersistentReplayCount;
	public int PersistentShareCount;
	
	public float PersistentLTDScore;
	
	public string PersistentSaveDate;
	
	public int PersistentFlag2018;
	public int PersistentBurger2018;
	public int PersistentCup2018;
	public int PersistentFries2018;
	public int PersistentBombPop2018;
		
}
