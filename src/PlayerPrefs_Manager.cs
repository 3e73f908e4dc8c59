/*
 * Stores the game's progress as ints in Unity's PlayerPrefs, with one string key per value and a
 * Load/Save pair that reads or writes that key. Game_Controller loads the level, coins and golden
 * coins from here in its Start, writes the level in SetNextLevel, and writes both coin values
 * after collecting or after a purchase check. Each Load returns PlayerPrefs' default of 0 for a
 * key that was never saved, so callers clamp the level up to 1 and coins up to 0. Every value is a
 * plain int, so Game_Controller turns each billion in COINS into one golden coin rather than
 * letting the balance grow.
 */
using UnityEngine;

public class PlayerPrefs_Manager : MonoBehaviour {

	[Header("Player Prefs Strings")]
	private string 				LEVEL				 	= "LEVEL";
	/// <summary>
	/// Holds the spendable balance under one billion. Whole billions are stored in GOLDENCOINS
	/// instead.
	/// </summary>
	private string 				COINS 					= "COINS";
	/// <summary>
	/// Counts the whole billions moved out of COINS, so the two keys together give the balance. For
	/// example, 3 here and 250,000,000 under COINS mean 3,250,000,000.
	/// </summary>
	private string 				GOLDENCOINS 			= "GOLDENCOINS";
	/// <summary>
	/// Game_Controller sets its in-memory COLLECTABLE_COINS to 0 at Start and does not load this
	/// key.
	/// </summary>
	private string 				COLLECTABLE_COINS 		= "COLLECTABLE_COINS";

	/// <summary>
	/// Each upgrade below has a LEVEL key and a DAMAGE key, both stored as independent ints.
	/// </summary>
	private string 				TAPLEVEL 				= "TAPLEVEL";
	private string 				TAPDAMAGE 				= "TAPDAMAGE";

	private string 				BALLLEVEL 				= "BALLLEVEL";
	private string 				BALLDAMAGE 				= "BALLDAMAGE";

	private string 				TENNISLEVEL 			= "TENNISLEVEL";
	private string 				TENNISDAMAGE 			= "TENNISDAMAGE";

	private string 				BASKETBALLLEVEL 		= "BASKETBALLLEVEL";
	private string 				BASKETBALLDAMAGE 		= "BASKETBALLDAMAGE";

	private string 				FOOTBALLLEVEL 			= "FOOTBALLLEVEL";
	private string 				FOOTBALLDAMAGE 			= "FOOTBALLDAMAGE";

	private string 				GOLFLEVEL 				= "GOLFLEVEL";
	private string 				GOLFDAMAGE 				= "GOLFDAMAGE";

	private string 				VOLLEYLEVEL 			= "VOLLEYLEVEL";
	private string 				VOLLEYDAMAGE 			= "VOLLEYDAMAGE";

	private string 				BEACHLEVEL 				= "BEACHLEVEL";
	private string 				BEACHDAMAGE 			= "BEACHDAMAGE";

	private string 				BOWLINGLEVEL 			= "BOWLINGLEVEL";
	private string 				BOWLINGDAMAGE 			= "BOWLINGDAMAGE";

	private string 				DRAGONLEVEL 			= "DRAGONLEVEL";
	private string 				DRAGONDAMAGE 			= "DRAGONDAMAGE";

	private string 				WOODENLEVEL 			= "WOODENLEVEL";
	private string 				WOODENDAMAGE 			= "WOODENDAMAGE";

	private string 				MOONLEVEL 				= "MOONLEVEL";
	private string 				MOONDAMAGE 				= "MOONDAMAGE";

	private string 				EARTHLEVEL 				= "EARTHLEVEL";
	private string 				EARTHDAMAGE 			= "EARTHDAMAGE";

	private string 				WATERMELONLEVEL 		= "WATERMELONLEVEL";
	private string 				WATERMELONDAMAGE 		= "WATERMELONDAMAGE";

	private string 				VOLCANOLEVEL 			= "VOLCANOLEVEL";
	private string 				VOLCANODAMAGE 			= "VOLCANODAMAGE";

	private string 				CHEETAHLEVEL 			= "CHEETAHLEVEL";
	private string 				CHEETAHDAMAGE 			= "CHEETAHDAMAGE";



	// LEVEL
	// LEVEL
	// LEVEL
	
	public int LoadLevel () {
		// GetInt with no default returns 0 when LEVEL was never saved, as on first launch or after
		// Settings_Manager.ResetProgress deletes every key. Game_Controller turns that 0 into
		// level 1.
		return PlayerPrefs.GetInt (LEVEL);
	}
	public void SaveLevel (int levelToSave) {
		// SetInt changes PlayerPrefs in memory. Unity writes it to disk on PlayerPrefs.Save or on
		// a normal quit, so a crash right after this call can lose the value.
		PlayerPrefs.SetInt (LEVEL, levelToSave);
	}

	// COINS
	// COINS
	// COINS

	public int LoadCoins () {
		// A missing key reads as 0, and Game_Controller also clamps any negative stored value to
		// 0.
		return PlayerPrefs.GetInt (COINS);
	}
	public void SaveCoins (int coinsToSave) {
		// Game_Controller calls this from CollectCoins, and also from its next Update after a
		// purchase check sets its save flag.
		PlayerPrefs.SetInt (COINS, coinsToSave);
	}

	// GOLDENCOINS
	// GOLDENCOINS
	// GOLDENCOINS

	public int LoadGoldenCoins () {
		// A missing key reads as 0 golden coins.
		return PlayerPrefs.GetInt (GOLDENCOINS);
	}
	public void SaveGoldenCoins (int coinsToSave) {
		// Always saved right after COINS. CheckCoinsState moves a billion from one key to the
		// other, so saving only one of them could store a pair that drops or double counts that
		// billion.
		PlayerPrefs.SetInt (GOLDENCOINS, coinsToSave);
	}

	// COLLECTABLE_COINS
	// COLLECTABLE_COINS
	// COLLECTABLE_COINS

	public int LoadCollectableCoins () {
		// Reads 0 when nothing was saved, like the other getters.
		return PlayerPrefs.GetInt (COLLECTABLE_COINS);
	}
	public void SaveCollectableCoins (int collectableCoinsToSave) {
		// Writes the value as given, with no clamping.
		PlayerPrefs.SetInt (COLLECTABLE_COINS, collectableCoinsToSave);
	}




	// TAPLEVEL
	// TAPLEVEL
	// TAPLEVEL

	public int LoadTapLevel () {
		// Like every upgrade getter, this returns 0 for a key that was never saved, so first
		// launch and a reset both read as level 0.
		return PlayerPrefs.GetInt (TAPLEVEL);
	}
	public void SaveTapLevel (int levelToSave) {
		PlayerPrefs.SetInt (TAPLEVEL, levelToSave);
	}



	// TAPDAMAGE
	// TAPDAMAGE
	// TAPDAMAGE

	public int LoadTapDamage () {
		// Damage is stored separately from TAPLEVEL, so loading one says nothing about the other.
		// A caller that raises the level has to save the new damage as well.
		return PlayerPrefs.GetInt (TAPDAMAGE);
	}
	public void SaveTapDamage (int damageToSet) {
		PlayerPrefs.SetInt (TAPDAMAGE, damageToSet);
	}


	// BALLLEVEL
	// BALLLEVEL
	// BALLLEVEL

	public int LoadBallLevel () {
		return PlayerPrefs.GetInt (BALLLEVEL);
	}
	public void SaveBallLevel (int levelToSave) {
		// Every upgrade setter overwrites the stored value for that key. Saving the same level
		// twice leaves one value, not a sum.
		PlayerPrefs.SetInt (BALLLEVEL, levelToSave);
	}



	// BALLDAMAGE
	// BALLDAMAGE
	// BALLDAMAGE

	public int LoadBallDamage () {
		return PlayerPrefs.GetInt (BALLDAMAGE);
	}
	public void SaveBallDamage (int damageToSet) {
		PlayerPrefs.SetInt (BALLDAMAGE, damageToSet);
	}



	// TENNISLEVEL
	// TENNISLEVEL
	// TENNISLEVEL

	public int LoadTennisLevel () {
		return PlayerPrefs.GetInt (TENNISLEVEL);
	}
	public void SaveTennisLevel (int levelToSave) {
		PlayerPrefs.SetInt (TENNISLEVEL, levelToSave);
	}



	// TENNISDAMAGE
	// TENNISDAMAGE
	// TENNISDAMAGE

	public int LoadTennisDamage () {
		return PlayerPrefs.GetInt (TENNISDAMAGE);
	}
	public void SaveTennisDamage (int damageToSet) {
		PlayerPrefs.SetInt (TENNISDAMAGE, damageToSet);
	}



	// BASKETBALLLEVEL
	// BASKETBALLLEVEL
	// BASKETBALLLEVEL

	public int LoadBasketballLevel () {
		return PlayerPrefs.GetInt (BASKETBALLLEVEL);
	}
	public void SaveBasketballLevel (int levelToSave) {
		PlayerPrefs.SetInt (BASKETBALLLEVEL, levelToSave);
	}



	// BASKETBALLDAMAGE
	// BASKETBALLDAMAGE
	// BASKETBALLDAMAGE

	public int LoadBasketballDamage () {
		return PlayerPrefs.GetInt (BASKETBALLDAMAGE);
	}
	public void SaveBasketballDamage (int damageToSet) {
		PlayerPrefs.SetInt (BASKETBALLDAMAGE, damageToSet);
	}




	// FOOTBALLLEVEL
	// FOOTBALLLEVEL
	// FOOTBALLLEVEL

	public int LoadFootballLevel () {
		// Each getter makes one PlayerPrefs lookup by exact key string. The lookup uses the
		// field's value, not the method's name.
		return PlayerPrefs.GetInt (FOOTBALLLEVEL);
	}
	public void SaveFootballLevel (int levelToSave) {
		PlayerPrefs.SetInt (FOOTBALLLEVEL, levelToSave);
	}



	// FOOTBALLDAMAGE
	// FOOTBALLDAMAGE
	// FOOTBALLDAMAGE

	public int LoadFootballDamage () {
		return PlayerPrefs.GetInt (FOOTBALLDAMAGE);
	}
	public void SaveFootballDamage (int damageToSet) {
		PlayerPrefs.SetInt (FOOTBALLDAMAGE, damageToSet);
	}




	// GOLFLEVEL
	// GOLFLEVEL
	// GOLFLEVEL

	public int LoadGolfLevel () {
		return PlayerPrefs.GetInt (GOLFLEVEL);
	}
	public void SaveGolfLevel (int levelToSave) {
		PlayerPrefs.SetInt (GOLFLEVEL, levelToSave);
	}



	// GOLFDAMAGE
	// GOLFDAMAGE
	// GOLFDAMAGE

	public int LoadGolfDamage () {
		return PlayerPrefs.GetInt (GOLFDAMAGE);
	}
	public void SaveGolfDamage (int damageToSet) {
		PlayerPrefs.SetInt (GOLFDAMAGE, damageToSet);
	}




	// VOLLEYLEVEL
	// VOLLEYLEVEL
	// VOLLEYLEVEL

	public int LoadVolleyLevel () {
		return PlayerPrefs.GetInt (VOLLEYLEVEL);
	}
	public void SaveVolleyLevel (int levelToSave) {
		PlayerPrefs.SetInt (VOLLEYLEVEL, levelToSave);
	}



	// VOLLEYDAMAGE
	// VOLLEYDAMAGE
	// VOLLEYDAMAGE

	public int LoadVolleyDamage () {
		return PlayerPrefs.GetInt (VOLLEYDAMAGE);
	}
	public void SaveVolleyDamage (int damageToSet) {
		PlayerPrefs.SetInt (VOLLEYDAMAGE, damageToSet);
	}




	// BEACHLEVEL
	// BEACHLEVEL
	// BEACHLEVEL

	public int LoadBeachLevel () {
		return PlayerPrefs.GetInt (BEACHLEVEL);
	}
	public void SaveBeachLevel (int levelToSave) {
		PlayerPrefs.SetInt (BEACHLEVEL, levelToSave);
	}



	// BEACHDAMAGE
	// BEACHDAMAGE
	// BEACHDAMAGE

	public int LoadBeachDamage () {
		return PlayerPrefs.GetInt (BEACHDAMAGE);
	}
	public void SaveBeachDamage (int damageToSet) {
		PlayerPrefs.SetInt (BEACHDAMAGE, damageToSet);
	}




	// BOWLINGLEVEL
	// BOWLINGLEVEL
	// BOWLINGLEVEL

	public int LoadBowlingLevel () {
		return PlayerPrefs.GetInt (BOWLINGLEVEL);
	}
	public void SaveBowlingLevel (int levelToSave) {
		PlayerPrefs.SetInt (BOWLINGLEVEL, levelToSave);
	}



	// BOWLINGDAMAGE
	// BOWLINGDAMAGE
	// BOWLINGDAMAGE

	public int LoadBowlingDamage () {
		return PlayerPrefs.GetInt (BOWLINGDAMAGE);
	}
	public void SaveBowlingDamage (int damageToSet) {
		PlayerPrefs.SetInt (BOWLINGDAMAGE, damageToSet);
	}



	// DRAGONLEVEL
	// DRAGONLEVEL
	// DRAGONLEVEL

	public int LoadDragonLevel () {
		return PlayerPrefs.GetInt (DRAGONLEVEL);
	}
	public void SaveDragonLevel (int levelToSave) {
		PlayerPrefs.SetInt (DRAGONLEVEL, levelToSave);
	}



	// DRAGONDAMAGE
	// DRAGONDAMAGE
	// DRAGONDAMAGE

	public int LoadDragonDamage () {
		// A damage value is read back as exactly the int that was last saved, with no scaling
		// applied here.
		return PlayerPrefs.GetInt (DRAGONDAMAGE);
	}
	public void SaveDragonDamage (int damageToSet) {
		PlayerPrefs.SetInt (DRAGONDAMAGE, damageToSet);
	}




	// WOODENLEVEL
	// WOODENLEVEL
	// WOODENLEVEL

	public int LoadWoodenLevel () {
		return PlayerPrefs.GetInt (WOODENLEVEL);
	}
	public void SaveWoodenLevel (int levelToSave) {
		PlayerPrefs.SetInt (WOODENLEVEL, levelToSave);
	}



	// WOODENDAMAGE
	// WOODENDAMAGE
	// WOODENDAMAGE

	public int LoadWoodenDamage () {
		return PlayerPrefs.GetInt (WOODENDAMAGE);
	}
	public void SaveWoodenDamage (int damageToSet) {
		PlayerPrefs.SetInt (WOODENDAMAGE, damageToSet);
	}



	// MOONLEVEL
	// MOONLEVEL
	// MOONLEVEL

	public int LoadMoonLevel () {
		return PlayerPrefs.GetInt (MOONLEVEL);
	}
	public void SaveMoonLevel (int levelToSave) {
		PlayerPrefs.SetInt (MOONLEVEL, levelToSave);
	}



	// MOONDAMAGE
	// MOONDAMAGE
	// MOONDAMAGE

	public int LoadMoonDamage () {
		return PlayerPrefs.GetInt (MOONDAMAGE);
	}
	public void SaveMoonDamage (int damageToSet) {
		PlayerPrefs.SetInt (MOONDAMAGE, damageToSet);
	}




	// EARTHLEVEL
	// EARTHLEVEL
	// EARTHLEVEL

	public int LoadEarthLevel () {
		return PlayerPrefs.GetInt (EARTHLEVEL);
	}
	public void SaveEarthLevel (int levelToSave) {
		PlayerPrefs.SetInt (EARTHLEVEL, levelToSave);
	}



	// EARTHDAMAGE
	// EARTHDAMAGE
	// EARTHDAMAGE

	public int LoadEarthDamage () {
		return PlayerPrefs.GetInt (EARTHDAMAGE);
	}
	public void SaveEarthDamage (int damageToSet) {
		PlayerPrefs.SetInt (EARTHDAMAGE, damageToSet);
	}



	// WATERMELONLEVEL
	// WATERMELONLEVEL
	// WATERMELONLEVEL

	public int LoadWatermelonLevel () {
		return PlayerPrefs.GetInt (WATERMELONLEVEL);
	}
	public void SaveWatermelonLevel (int levelToSave) {
		PlayerPrefs.SetInt (WATERMELONLEVEL, levelToSave);
	}



	// WATERMELONDAMAGE
	// WATERMELONDAMAGE
	// WATERMELONDAMAGE

	public int LoadWatermelonDamage () {
		return PlayerPrefs.GetInt (WATERMELONDAMAGE);
	}
	public void SaveWatermelonDamage (int damageToSet) {
		PlayerPrefs.SetInt (WATERMELONDAMAGE, damageToSet);
	}



	// VOLCANOLEVEL
	// VOLCANOLEVEL
	// VOLCANOLEVEL

	public int LoadVolcanoLevel () {
		return PlayerPrefs.GetInt (VOLCANOLEVEL);
	}
	public void SaveVolcanoLevel (int levelToSave) {
		PlayerPrefs.SetInt (VOLCANOLEVEL, levelToSave);
	}



	// VOLCANODAMAGE
	// VOLCANODAMAGE
	// VOLCANODAMAGE

	public int LoadVolcanoDamage () {
		return PlayerPrefs.GetInt (VOLCANODAMAGE);
	}
	public void SaveVolcanoDamage (int damageToSet) {
		// Like the other setters, this takes the value as it is, so a negative or zero damage is
		// stored unchanged.
		PlayerPrefs.SetInt (VOLCANODAMAGE, damageToSet);
	}

	
	

}
