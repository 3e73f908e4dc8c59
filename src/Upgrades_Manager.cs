using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Owns the fifteen purchasable items as static fields, restores them from saved prefs on Start and
/// handles each upgrade button. The static items are null until Start has run, and they are rebuilt
/// each time this component starts.
/// </summary>
public class Upgrades_Manager : MonoBehaviour
{
	/// <summary>
	/// One prefab per ball kind. A kind gets one instance under BallsContainer on its first
	/// purchase, and one again when it is restored at launch.
	/// </summary>
	[Header("Prefabs & Container")]
	public Transform BallsContainer;
	public GameObject BallPrefab;
	public GameObject TennisPrefab;
	public GameObject BasketballPrefab;
	public GameObject FootballPrefab;
	public GameObject GolfPrefab;
	public GameObject VolleyPrefab;
	public GameObject BeachPrefab;
	public GameObject BowlingPrefab;
	public GameObject DragonPrefab;
	public GameObject WoodenPrefab;
	public GameObject MoonPrefab;
	public GameObject EarthPrefab;
	public GameObject WatermelonPrefab;
	public GameObject VolcanoPrefab;

	[Header(" CONSTANTS FOR INITIAL PRICES ")]

	public const int TapInitialPrice = 11;
	public const int BallInitialPrice = 11;
	public const int TennisInitialPrice = 300;
	public const int BasketballInitialPrice = 1800;
	public const int FootballInitialPrice = 11800;
	public const int GolfInitialPrice = 35400;
	public const int VolleyInitialPrice = 106200;
	public const int BeachInitialPrice = 318600;
	public const int BowlingInitialPrice = 955800;
	public const int DragonInitialPrice = 2867400;
	public const int WoodenInitialPrice = 8602200;
	public const int MoonInitialPrice = 25806600;
	public const int EarthInitialPrice = 77419800;
	public const int WatermelonInitialPrice = 232259400;
	/// <summary>
	/// This is the highest starting price, and it is still below the 10^9 cap, so Volcano can be
	/// bought.
	/// </summary>
	public const int VolcanoInitialPrice = 696778200;

	[Header(" CONSTANTS FOR INITIAL DAMAGES ")]

	public const int TapInitialDamage  = 1;
	public const int BallInitialDamage = 1;
	public const int TennisInitialDamage = 32;
	public const int BasketballInitialDamage = 90;
	public const int FootballInitialDamage = 270;
	public const int GolfInitialDamage = 810;
	public const int VolleyInitialDamage = 2430;
	public const int BeachInitialDamage = 7290;
	public const int BowlingInitialDamage = 21870;
	public const int DragonInitialDamage = 65610;
	public const int WoodenInitialDamage = 196830;
	public const int MoonInitialDamage = 590490;
	public const int EarthInitialDamage = 1771470;
	public const int WatermelonInitialDamage = 5314410;
	public const int VolcanoInitialDamage = 15943230;

	[Header(" CONSTANTS FOR PRICE MULTIPLIERS")]

	public const float TapPriceMultiplier = 1.055f;
	public const float BallPriceMultiplier = 1.055f;
	public const float TennisPriceMultiplier = 1.1f;
	public const float BasketballPriceMultiplier = 1.0996f;
	public const float FootballPriceMultiplier = 1.101f;
	public const float GolfPriceMultiplier = 1.101f;
	public const float VolleyPriceMultiplier = 1.101f;
	public const float BeachPriceMultiplier = 1.101f;
	public const float BowlingPriceMultiplier = 1.101f;
	public const float DragonPriceMultiplier = 1.101f;
	public const float WoodenPriceMultiplier = 1.101f;
	public const float MoonPriceMultiplier = 1.101f;
	public const float EarthPriceMultiplier = 1.101f;
	public const float WatermelonPriceMultiplier = 1.101f;
	public const float VolcanoPriceMultiplier = 1.101f;

	 [Header(" Constant ")]

	 const int bilion = 1000000000;

	[Header("Managers")]
	public Canvas_Manager CM;
	/// <summary>
	/// Not serialized. It is fetched with GetComponent in Start, so a PlayerPrefs_Manager must sit
	/// on the same GameObject.
	/// </summary>
	PlayerPrefs_Manager PPM;

	[Header("Make a list of items")]

	public static Item Tap;
	public static Item Ball;
	public static Item Tennis;
	public static Item Basketball;
	public static Item Football;
	public static Item Golf;
	public static Item Volley;
	public static Item Beach;
	public static Item Bowling;
	public static Item Dragon;
	public static Item Wooden;
	public static Item Moon;
	public static Item Earth;
	public static Item Watermelon;
	public static Item Volcano;

	void Start ()
	{
		// Must come before InitializeItemsValues, which reads every saved level and damage through
		// PPM.
		PPM = GetComponent<PlayerPrefs_Manager>();
		InitializeItemsValues(); // Creates the items and loads the PP Values
		// Runs only after the items exist, because the texts read their prices and damages.
		CM.UpdateUpgradesTexts(); // Update for each item the price and the damage text
	}

	void Update ()
	{
		
	}

	/// <summary>
	/// Builds every item at its starting values, then overwrites them with any saved level and
	/// damage. Tap starts at level 1 and has no prefab. Every other kind starts at level 0, which
	/// means not bought.
	/// </summary>
	void InitializeItemsValues()
	{
		// Level 1 means Tap is owned from the start, so its first purchase already advances price
		// and damage.
		Tap = new Item(ItemType.TAP,Upgrades_Manager.TapInitialPrice,Upgrades_Manager.TapPriceMultiplier,1,Upgrades_Manager.TapInitialDamage);
		Ball = new Item(ItemType.BALL,Upgrades_Manager.BallInitialPrice,Upgrades_Manager.BallPriceMultiplier,0,Upgrades_Manager.BallInitialDamage);
		Tennis = new Item(ItemType.TENNIS,TennisInitialPrice,TennisPriceMultiplier,0,TennisInitialDamage);
		Basketball = new Item(ItemType.BASKETBALL,BasketballInitialPrice, BasketballPriceMultiplier,0, BasketballInitialDamage);
		Football = new Item(ItemType.FOOTBALL,FootballInitialPrice,FootballPriceMultiplier,0,FootballInitialDamage);
		Golf = new Item(ItemType.GOLF,GolfInitialPrice,GolfPriceMultiplier,0,GolfInitialDamage);
		Volley = new Item(ItemType.VOLLEY,VolleyInitialPrice,VolleyPriceMultiplier,0,VolleyInitialDamage);
		Beach = new Item(ItemType.BEACH,BeachInitialPrice,BeachPriceMultiplier,0,BeachInitialDamage);
		Bowling = new Item(ItemType.BOWLING,BowlingInitialPrice,BowlingPriceMultiplier,0,BowlingInitialDamage);
		Dragon = new Item(ItemType.DRAGON,DragonInitialPrice,DragonPriceMultiplier,0,DragonInitialDamage);
		Wooden = new Item(ItemType.WOODEN,WoodenInitialPrice,WoodenPriceMultiplier,0,WoodenInitialDamage);
		Moon = new Item(ItemType.MOON,MoonInitialPrice,MoonPriceMultiplier,0,MoonInitialDamage);
		Earth = new Item(ItemType.EARTH,EarthInitialPrice,EarthPriceMultiplier,0,EarthInitialDamage);
		Watermelon = new Item(ItemType.WATERMELON,WatermelonInitialPrice,WatermelonPriceMultiplier,0,WatermelonInitialDamage);
		Volcano = new Item(ItemType.VOLCANO,VolcanoInitialPrice,VolcanoPriceMultiplier,0,VolcanoInitialDamage);

		// Restores only when both the saved level and the saved damage are nonzero; otherwise the
		// starting values stay. Every starting damage is at least 1, so a bought kind always
		// passes this test.
		if(PPM.LoadTapLevel() != 0 && PPM.LoadTapDamage() != 0)
		{
			Tap.LoadValuesFromPrefs(PPM.LoadTapLevel(), PPM.LoadTapDamage());
		}
		if(PPM.LoadBallLevel() != 0 && PPM.LoadBallDamage() != 0)
		{
			Ball.LoadValuesFromPrefs(PPM.LoadBallLevel() , PPM.LoadBallDamage());
			// Spawns one instance per restored kind; the saved level does not change how many are
			// spawned.
			Instantiate(BallPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadTennisLevel() != 0 && PPM.LoadTennisDamage() != 0)
		{
			Tennis.LoadValuesFromPrefs(PPM.LoadTennisLevel(), PPM.LoadTennisDamage());
			Instantiate(TennisPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadBasketballLevel() != 0 && PPM.LoadBasketballDamage() != 0)
		{
			Basketball.LoadValuesFromPrefs(PPM.LoadBasketballLevel(), PPM.LoadBasketballDamage());
			Instantiate(BasketballPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadFootballLevel() != 0 && PPM.LoadFootballDamage() != 0)
		{
			Football.LoadValuesFromPrefs(PPM.LoadFootballLevel(), PPM.LoadFootballDamage());
			Instantiate(FootballPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadGolfLevel() != 0 && PPM.LoadGolfDamage() != 0)
		{
			Golf.LoadValuesFromPrefs(PPM.LoadGolfLevel(), PPM.LoadGolfDamage());
			Instantiate(GolfPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadVolleyLevel() != 0 && PPM.LoadVolleyDamage() != 0)
		{
			Volley.LoadValuesFromPrefs(PPM.LoadVolleyLevel(), PPM.LoadVolleyDamage());
			Instantiate(VolleyPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadBeachLevel() != 0 && PPM.LoadBeachDamage() != 0)
		{
			Beach.LoadValuesFromPrefs(PPM.LoadBeachLevel(), PPM.LoadBeachDamage());
			Instantiate(BeachPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadBowlingLevel() != 0 && PPM.LoadBowlingDamage() != 0)
		{
			Bowling.LoadValuesFromPrefs(PPM.LoadBowlingLevel(), PPM.LoadBowlingDamage());
			Instantiate(BowlingPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadDragonLevel() != 0 && PPM.LoadDragonDamage() != 0)
		{
			Dragon.LoadValuesFromPrefs(PPM.LoadDragonLevel(), PPM.LoadDragonDamage());
			Instantiate(DragonPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadWoodenLevel() != 0 && PPM.LoadWoodenDamage() != 0)
		{
			Wooden.LoadValuesFromPrefs(PPM.LoadWoodenLevel(), PPM.LoadWoodenDamage());
			Instantiate(WoodenPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadMoonLevel() != 0 && PPM.LoadMoonDamage() != 0)
		{
			Moon.LoadValuesFromPrefs(PPM.LoadMoonLevel(), PPM.LoadMoonDamage());
			Instantiate(MoonPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadEarthLevel() != 0 && PPM.LoadEarthDamage() != 0)
		{
			Earth.LoadValuesFromPrefs(PPM.LoadEarthLevel(), PPM.LoadEarthDamage());
			Instantiate(EarthPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadWatermelonLevel() != 0 && PPM.LoadWatermelonDamage() != 0)
		{
			Watermelon.LoadValuesFromPrefs(PPM.LoadWatermelonLevel(), PPM.LoadWatermelonDamage());
			Instantiate(WatermelonPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
		if(PPM.LoadVolcanoLevel() != 0 && PPM.LoadVolcanoDamage() != 0)
		{
			Volcano.LoadValuesFromPrefs(PPM.LoadVolcanoLevel(), PPM.LoadVolcanoDamage());
			Instantiate(VolcanoPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
		}
	}

	/// <summary>
	/// Tap has no level-0 case. It is never spawned, and every purchase goes straight to
	/// SetNextLevel.
	/// </summary>
	public void TryUpgradeTap()
	{
		// Both values are tested, so whichever reaches 10^9 first ends upgrades. The cap check
		// runs before the money check, so a capped item is refused before the balance is
		// consulted.
		if(Tap.currentDamage < bilion && Tap.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Tap.currentPrice)) // Check if the balance is sufficient to purchase the item
			{
				Tap.SetNextLevel(); // Sets the price and the damage at the next level
				CM.UpdateUpgradesTexts(); // Update the texts
				// Level and damage are saved together after every purchase, because loading
				// restores an item only when both are nonzero.
				PPM.SaveTapLevel(Tap.currentLevel); // Saves a PP for the upgrade
				PPM.SaveTapDamage(Tap.currentDamage); // Saves a PP for the damage
			}
		}
	}

	/// <summary>
	/// Shared flow for every ball kind. The first purchase spawns one prefab and moves the level
	/// from 0 to 1; later purchases call SetNextLevel.
	/// </summary>
	public void TryUpgradeBall()
	{
		if(Ball.currentDamage < bilion && Ball.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Ball.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Ball.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(BallPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					// Only the level changes here. Price and damage keep their starting values
					// until a later purchase calls SetNextLevel.
					Ball.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Ball.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				// Saved after either branch. A first purchase stores level 1 with the starting
				// damage, which is nonzero, so the kind is restored on the next launch.
				PPM.SaveBallLevel(Ball.currentLevel); // Saves a PP for the upgrade
				PPM.SaveBallDamage(Ball.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. At ×1.1, the 300 starting price becomes 330 after one increase.
	/// </summary>
	public void TryUpgradeTennis()
	{
		if(Tennis.currentDamage < bilion && Tennis.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Tennis.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Tennis.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(TennisPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Tennis.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Tennis.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveTennisLevel(Tennis.currentLevel); // Saves a PP for the upgrade
				PPM.SaveTennisDamage(Tennis.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 1800 × 1.0996 ≈ 1979 after one increase.
	/// </summary>
	public void TryUpgradeBasketball()
	{
		if(Basketball.currentDamage < bilion && Basketball.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Basketball.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Basketball.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(BasketballPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Basketball.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Basketball.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveBasketballLevel(Basketball.currentLevel); // Saves a PP for the upgrade
				PPM.SaveBasketballDamage(Basketball.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 11800 × 1.101 ≈ 12992 after one increase.
	/// </summary>
	public void TryUpgradeFootball()
	{
		if(Football.currentDamage < bilion && Football.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Football.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Football.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(FootballPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Football.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Football.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveFootballLevel(Football.currentLevel); // Saves a PP for the upgrade
				PPM.SaveFootballDamage(Football.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 35400 × 1.101 ≈ 38975 after one increase.
	/// </summary>
	public void TryUpgradeGolf()
	{
		if(Golf.currentDamage < bilion && Golf.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Golf.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Golf.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(GolfPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Golf.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Golf.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveGolfLevel(Golf.currentLevel); // Saves a PP for the upgrade
				PPM.SaveGolfDamage(Golf.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 106200 × 1.101 ≈ 116926 after one increase.
	/// </summary>
	public void TryUpgradeVolley()
	{
		if(Volley.currentDamage < bilion && Volley.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Volley.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Volley.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(VolleyPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Volley.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Volley.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveVolleyLevel(Volley.currentLevel); // Saves a PP for the upgrade
				PPM.SaveVolleyDamage(Volley.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 318600 × 1.101 ≈ 350779 after one increase.
	/// </summary>
	public void TryUpgradeBeach()
	{
		if(Beach.currentDamage < bilion && Beach.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Beach.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Beach.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(BeachPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Beach.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Beach.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveBeachLevel(Beach.currentLevel); // Saves a PP for the upgrade
				PPM.SaveBeachDamage(Beach.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 955800 × 1.101 ≈ 1052336, so Bowling passes one million on its
	/// first increase.
	/// </summary>
	public void TryUpgradeBowling()
	{
		if(Bowling.currentDamage < bilion && Bowling.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Bowling.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Bowling.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(BowlingPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Bowling.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Bowling.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveBowlingLevel(Bowling.currentLevel); // Saves a PP for the upgrade
				PPM.SaveBowlingDamage(Bowling.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 2867400 × 1.101 ≈ 3157007 after one increase.
	/// </summary>
	public void TryUpgradeDragon()
	{
		if(Dragon.currentDamage < bilion && Dragon.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Dragon.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Dragon.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(DragonPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Dragon.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Dragon.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveDragonLevel(Dragon.currentLevel); // Saves a PP for the upgrade
				PPM.SaveDragonDamage(Dragon.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 8602200 × 1.101 ≈ 9471022 after one increase.
	/// </summary>
	public void TryUpgradeWooden()
	{
		if(Wooden.currentDamage < bilion && Wooden.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Wooden.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Wooden.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(WoodenPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Wooden.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Wooden.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveWoodenLevel(Wooden.currentLevel); // Saves a PP for the upgrade
				PPM.SaveWoodenDamage(Wooden.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 25806600 × 1.101 ≈ 28413067 after one increase.
	/// </summary>
	public void TryUpgradeMoon()
	{
		if(Moon.currentDamage < bilion && Moon.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Moon.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Moon.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(MoonPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Moon.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Moon.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveMoonLevel(Moon.currentLevel); // Saves a PP for the upgrade
				PPM.SaveMoonDamage(Moon.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 77419800 × 1.101 ≈ 85239200, and the 27th increase passes the
	/// 10^9 cap.
	/// </summary>
	public void TryUpgradeEarth()
	{
		if(Earth.currentDamage < bilion && Earth.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Earth.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Earth.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(EarthPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Earth.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Earth.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveEarthLevel(Earth.currentLevel); // Saves a PP for the upgrade
				PPM.SaveEarthDamage(Earth.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 232259400 × 1.101 ≈ 255717599, and the 16th increase passes
	/// 10^9, after which upgrades stop.
	/// </summary>
	public void TryUpgradeWatermelon()
	{
		if(Watermelon.currentDamage < bilion && Watermelon.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Watermelon.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Watermelon.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(WatermelonPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Watermelon.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Watermelon.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveWatermelonLevel(Watermelon.currentLevel); // Saves a PP for the upgrade
				PPM.SaveWatermelonDamage(Watermelon.currentDamage); // Saves a PP for the damage
			}
		}
	}
	/// <summary>
	/// Same flow as TryUpgradeBall. 696778200 × 1.101 ≈ 767152798, and the fourth increase passes
	/// 10^9.
	/// </summary>
	public void TryUpgradeVolcano()
	{
		if(Volcano.currentDamage < bilion && Volcano.currentPrice < bilion)// Check if the damage and the price are below 10^9
		{
			if(Game_Controller.CheckIfEnoughMoneyToPurchase(Volcano.currentPrice)) // Check if the balance is sufficient to purchase the item
			{	
				if(Volcano.currentLevel == 0)// If this is the first time that we're buying the item
				{
					Instantiate(VolcanoPrefab, Vector3.zero, Quaternion.identity, BallsContainer);
					Volcano.currentLevel++;
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				else
				{
					Volcano.SetNextLevel(); // Sets the price and the damage at the next level
					CM.UpdateUpgradesTexts(); // Update the texts
				}
				PPM.SaveVolcanoLevel(Volcano.currentLevel); // Saves a PP for the upgrade
				PPM.SaveVolcanoDamage(Volcano.currentDamage); // Saves a PP for the damage
			}
		}
	}
}
