using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the session's coin balances in statics, rolls every billion regular coins into one golden
/// coin and writes balances through PlayerPrefs_Manager.
/// </summary>
public class Game_Controller : MonoBehaviour {



	[Header ("Managers")]
	private Level_Manager 	LM;
	private PlayerPrefs_Manager PPM;

	[Header ("Static Variables")]
	public static int 		COINS 					= 0;
	public static int 		GOLDENCOINS;
	public static int		COLLECTABLE_COINS 		= 0;

	private static bool 	canSave 				= false;



	private void Start () {

		LM  = this.GetComponent<Level_Manager> ();
		PPM = this.GetComponent<PlayerPrefs_Manager> ();



		// A stored level of 0 or 1 becomes 1, so a missing key starts at level one; the value must
		// be set before LM.SetLevel sizes the slider from it.
		Level_Manager.LEVEL =  PPM.LoadLevel 		 () > 1 ? PPM.LoadLevel       () : 1;
		Game_Controller.COINS = PPM.LoadCoins 		 () >= 0 ? PPM.LoadCoins      () : 0;
		Game_Controller.GOLDENCOINS = PPM.LoadGoldenCoins () >= 0 ? PPM.LoadGoldenCoins() : 0;
		// Uncollected coins are never restored, so anything pending when the app closed is
		// dropped.
		Game_Controller.COLLECTABLE_COINS = 0;


		LM.SetLevel ();
	}




	public void SetNextLevel () {
		Level_Manager.LEVEL++;
		LM.SetLevel ();
		PPM.SaveLevel (Level_Manager.LEVEL);
	}



	private void Update () {

		AutoCollect ();
		CheckCoinsState ();

		// canSave is raised by the static purchase checks, which cannot reach PPM themselves, so
		// the write is deferred to the next frame here.
		if (canSave) {
			SaveCoinsValues ();
			canSave = false;
		}

		
	}



	public void CollectCoins () {

		if (COLLECTABLE_COINS > 0 && GameObject.FindGameObjectWithTag ("AudioManager") != null) {
			GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<Audio_Manager> ().PlayCollectCoinsSound();
		}

		// Pending coins are added in one step and zeroed, so calling this twice never credits the
		// same coins twice.
		Game_Controller.COINS += Game_Controller.COLLECTABLE_COINS;
		Game_Controller.COLLECTABLE_COINS = 0;

		PPM.SaveCoins (Game_Controller.COINS);
		PPM.SaveGoldenCoins (Game_Controller.GOLDENCOINS);

		CheckCoinsState ();
	}



	private void SaveCoinsValues () {
		PPM.SaveCoins (Game_Controller.COINS);
		PPM.SaveGoldenCoins (Game_Controller.GOLDENCOINS);
	}



	/// <summary>
	/// Pending coins above half a billion are banked automatically; negative balances are pulled
	/// back to zero each frame.
	/// </summary>
	private void AutoCollect () {
		if (COLLECTABLE_COINS > 500000000) {
			CollectCoins ();
		}
		if (COLLECTABLE_COINS < 0) {
			COLLECTABLE_COINS = 0;
		}
		if (COINS < 0) {
			COINS = 0;
		}
	}	



	/// <summary>
	/// Converts at most one billion per call, but Update calls it every frame, so a larger balance
	/// drains over several frames, e.g. 2,100,000,000 becomes 100,000,000 plus two golden coins.
	/// </summary>
	private void CheckCoinsState () {

		float limit = 1000000000; // billion

		if (COINS >= limit) {

			GOLDENCOINS++;
			COINS -= (int) limit;

		}
	}



	/// <summary>
	/// Spends the price when affordable and reports whether it did. Prices of a billion or more
	/// take whole golden coins first, then the remainder from COINS, e.g. 2,500,000,000 costs 2
	/// golden plus 500,000,000; when COINS is short of the remainder, one more golden coin is broken.
	/// </summary>
	public static bool CheckIfEnoughMoneyToPurchase (int amountToCompare) {

		bool canPurchase = false;

		float tempToCompare 	= amountToCompare;
		float tempLimit 		= 1000000000; // billion
		float tempCoins 		= Game_Controller.COINS;



		if (tempToCompare/tempLimit >= 1) {

			if (tempToCompare/tempLimit <= GOLDENCOINS + tempCoins/tempLimit) {

				GOLDENCOINS -= Mathf.FloorToInt(tempToCompare/tempLimit);

				float remaining = tempToCompare % tempLimit;

				COINS -= Mathf.FloorToInt(remaining);

				if (COINS < 0) {
					GOLDENCOINS--;
					COINS += (int) tempLimit;
				}

				canPurchase = true;
				
			}

		} else if (GOLDENCOINS >= 1) {

			GOLDENCOINS--;
			COINS += (int) tempLimit;
			COINS -= (int) tempToCompare;

			canPurchase = true;

		} else if (tempToCompare <= COINS) {

			COINS -= Mathf.RoundToInt (tempToCompare);

			canPurchase = true;

		}

		// Set on every call, including a failed purchase, so the next Update always saves.
		canSave = true;

		return canPurchase;
	}



	/// <summary>
	/// Same affordability rules as CheckIfEnoughMoneyToPurchase but changes no balance.
	/// </summary>
	public static bool CheckIfEnoughMoneyToPurchaseBis (int amountToCompare) {

		bool canPurchase = false;

		float tempToCompare 	= amountToCompare;
		float tempLimit 		= 1000000000; // billion
		float tempCoins 		= Game_Controller.COINS;



		if (tempToCompare/tempLimit >= 1) {

			if (tempToCompare/tempLimit <= GOLDENCOINS + tempCoins/tempLimit) {

				canPurchase = true;

			}

		} else if (GOLDENCOINS >= 1) {

			canPurchase = true;

		} else if (tempToCompare <= COINS) {

			canPurchase = true;

		}

		canSave = true;

		return canPurchase;
	}

	

}
