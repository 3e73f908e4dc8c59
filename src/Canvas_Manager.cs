/*
 * Drives a Unity bottom-bar UI in three ways. Every frame it refreshes three currency labels from
 * static values on Game_Controller. When UpdateUpgradesTexts is called, it writes the level,
 * damage and price labels for the tap upgrade and fourteen other upgrades, read through
 * Upgrades_Manager. It also switches between three panels by turning each CanvasGroup's visibility
 * and input on or off together and tinting the matching button. Every number is shortened by one
 * scheme: a plain value is written first, then each larger suffix threshold the value passes
 * overwrites the label, so the last passing threshold decides the text. Start selects the balls
 * panel, so a scene always opens on it whatever the groups looked like in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_Manager : MonoBehaviour
{
    /// <summary>
    /// The three panels of the bottom bar. SetBallsCG, SetBoostersCG and SetSettingsCG leave
    /// exactly one of them visible and clickable. Each must be assigned in the Inspector, or Start
    /// throws a NullReferenceException through SetBallsCG.
    /// </summary>
    [Header("Canvas Groups")]
    public CanvasGroup BALLS_CG;
    public CanvasGroup BOOSTERS_CG;
    public CanvasGroup SETTINGS_CG;

    [Header("Canvas Buttons")]
    public Button BallsButton;
    public Button BoostersButton;
    public Button SettingsButton;

    [Header("Coins & Collectable Texts")]
    public Text CoinsText;
    public Text GoldenCoinsText;
    public Text CollectableCoinsText;

    [Header("Tap Upgrade Texts")]
    public Text TapLevelText;
    public Text TapDamageText;
    public Text TapPriceText;

    [Header("Ball Upgrade Texts")]
    public Text BallLevelText;
    public Text BallDamageText;
    public Text BallPriceText;

    [Header("Tennis Upgrade Texts")]
    public Text TennisLevelText;
    public Text TennisDamageText;
    public Text TennisPriceText;

    [Header("Basketball Upgrade Texts")]
    public Text BasketballLevelText;
    public Text BasketballDamageText;
    public Text BasketballPriceText;

    [Header("Football Upgrade Texts")]
    public Text FootballLevelText;
    public Text FootballDamageText;
    public Text FootballPriceText;

    [Header("Golf Upgrade Texts")]
    public Text GolfLevelText;
    public Text GolfDamageText;
    public Text GolfPriceText;

    [Header("Volley Upgrade Texts")]
    public Text VolleyLevelText;
    public Text VolleyDamageText;
    public Text VolleyPriceText;

    [Header("Beach Upgrade Texts")]
    public Text BeachLevelText;
    public Text BeachDamageText;
    public Text BeachPriceText;

    [Header("Bowling Upgrade Texts")]
    public Text BowlingLevelText;
    public Text BowlingDamageText;
    public Text BowlingPriceText;

    [Header("Dragon Upgrade Texts")]
    public Text DragonLevelText;
    public Text DragonDamageText;
    public Text DragonPriceText;

    [Header("Wooden Upgrade Texts")]
    public Text WoodenLevelText;
    public Text WoodenDamageText;
    public Text WoodenPriceText;

    [Header("Moon Upgrade Texts")]
    public Text MoonLevelText;
    public Text MoonDamageText;
    public Text MoonPriceText;

    [Header("Earth Upgrade Texts")]
    public Text EarthLevelText;
    public Text EarthDamageText;
    public Text EarthPriceText;

    [Header("Watermelon Upgrade Texts")]
    public Text WatermelonLevelText;
    public Text WatermelonDamageText;
    public Text WatermelonPriceText;

    [Header("Volcano Upgrade Texts")]
    public Text VolcanoLevelText;
    public Text VolcanoDamageText;
    public Text VolcanoPriceText;

    [Header("Colors")]
    private Color32 lightGrey = new Color32(75, 75, 75, 255);
    private Color32 darkGrey = new Color32(52, 52, 52, 255);

    // Start is called before the first frame update
    void Start()
    {
        // Initilize the Bottom UI
        InitializeBottomUI();
    }

    // Update is called once per frame
    void Update()
    {
        // The coin labels are rebuilt every frame, so a change to the Game_Controller values
        // appears on the next frame with no call into this class. The cost is three new strings or
        // more per frame.
        UpdateCoinsText();
        UpdateGoldenCoinsText();
        UpdateCollectableCoinsText();
    }

    /// <summary>
    /// Runs once from Start, which Unity calls before the first frame update. Any panel state saved
    /// in the scene is overridden here.
    /// </summary>
    private void InitializeBottomUI()
    {
        // Set BALLS as Default
        SetBallsCG();
    }

    /// <summary>
    /// Upgrade labels are not refreshed by Update. They change only when something calls this
    /// method, so it must run after any level, damage or price change, and once early on so the
    /// labels don't keep their scene text. Each call writes only its own labels, so the order of
    /// these calls doesn't matter.
    /// </summary>
    public void UpdateUpgradesTexts()
    {
        UpdateTapTexts();

        UpdateBallTexts();
        UpdateTennisTexts();
        UpdateBasketballTexts();
        UpdateFootballTexts();
        UpdateGolfTexts();
        UpdateVolleyTexts();
        UpdateBeachTexts();
        UpdateBowlingTexts();
        UpdateDragonTexts();
        UpdateWoodenTexts();
        UpdateMoonTexts();
        UpdateEarthTexts();
        UpdateWatermelonTexts();
        UpdateVolcanoTexts();
    }

    private void UpdateTapTexts()
    {
        // The level is shown as-is with a "LVL " prefix and is never shortened with suffixes.
        TapLevelText.text = "LVL " + Upgrades_Manager.Tap.currentLevel;

        float tapDamage = Upgrades_Manager.Tap.currentDamage;
        // The (int) cast truncates toward zero, so 12.9 damage shows "12". Values at or below 1000
        // keep this form, because every suffix check below needs a quotient strictly above 1.
        TapDamageText.text = "" + (int)tapDamage;
        // The test is strict, so exactly 1000 stays "1000", while 1500 gives 1500/1000 = 1.5 and
        // becomes "1.5k".
        if (tapDamage / 1000 > 1)
        {
            // "#.##" prints up to two decimals and drops trailing zeros: 2000 shows "2k" and 1234
            // shows "1.23k". The decimal separator follows the current culture.
            TapDamageText.text = (tapDamage / 1000).ToString("#.##") + "k";
        }
        // These are separate ifs, not else-ifs. For 2,500,000 the block above first writes
        // "2500k", then this block overwrites it with "2.5m". Only the largest passing threshold
        // survives.
        if (tapDamage / 1000000 > 1)
        {
            TapDamageText.text = (tapDamage / 1000000).ToString("#.##") + "m";
        }
        if (tapDamage / 1000000000 > 1)
        {
            TapDamageText.text = (tapDamage / 1000000000).ToString("#.##") + "b";
        }
        // 1000000000000 is a long literal; dividing a float by it still gives a float. "T" is the
        // top suffix, so 5,000,000,000,000,000 shows "5000T".
        if (tapDamage / 1000000000000 > 1)
        {
            TapDamageText.text = (tapDamage / 1000000000000).ToString("#.##") + "T";
        }

        float tapPrice = Upgrades_Manager.Tap.currentPrice;
        // The price uses the same truncating cast and the same overwrite chain as the damage. For
        // example, 75,000 becomes "75k".
        TapPriceText.text = "" + (int)tapPrice;
        if (tapPrice / 1000 > 1)
        {
            TapPriceText.text = (tapPrice / 1000).ToString("#.##") + "k";
        }
        if (tapPrice / 1000000 > 1)
        {
            TapPriceText.text = (tapPrice / 1000000).ToString("#.##") + "m";
        }
        if (tapPrice / 1000000000 > 1)
        {
            TapPriceText.text = (tapPrice / 1000000000).ToString("#.##") + "b";
        }
        if (tapPrice / 1000000000000 > 1)
        {
            TapPriceText.text = (tapPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Same scheme as the tap labels, read from Upgrades_Manager.Ball. For example, 45,678 damage
    /// shows "45.68k" after rounding to two decimals.
    /// </summary>
    private void UpdateBallTexts()
    {
        BallLevelText.text = "LVL " + Upgrades_Manager.Ball.currentLevel;

        float ballDamage = Upgrades_Manager.Ball.currentDamage;
        // Below or at 1000, the integer form stays: 999.7 shows "999".
        BallDamageText.text = "" + (int)ballDamage;
        if (ballDamage / 1000 > 1)
        {
            BallDamageText.text = (ballDamage / 1000).ToString("#.##") + "k";
        }
        if (ballDamage / 1000000 > 1)
        {
            BallDamageText.text = (ballDamage / 1000000).ToString("#.##") + "m";
        }
        if (ballDamage / 1000000000 > 1)
        {
            BallDamageText.text = (ballDamage / 1000000000).ToString("#.##") + "b";
        }
        if (ballDamage / 1000000000000 > 1)
        {
            BallDamageText.text = (ballDamage / 1000000000000).ToString("#.##") + "T";
        }

        // A price such as 1,200,000 first becomes "1200k", then "1.2m" in the block below.
        float ballPrice = Upgrades_Manager.Ball.currentPrice;
        BallPriceText.text = "" + (int)ballPrice;
        if (ballPrice / 1000 > 1)
        {
            BallPriceText.text = (ballPrice / 1000).ToString("#.##") + "k";
        }
        if (ballPrice / 1000000 > 1)
        {
            BallPriceText.text = (ballPrice / 1000000).ToString("#.##") + "m";
        }
        if (ballPrice / 1000000000 > 1)
        {
            BallPriceText.text = (ballPrice / 1000000000).ToString("#.##") + "b";
        }
        if (ballPrice / 1000000000000 > 1)
        {
            BallPriceText.text = (ballPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Basketball. Any change to the shortening rule has to be repeated in
    /// every one of these near-identical methods to keep the labels consistent.
    /// </summary>
    private void UpdateBasketballTexts()
    {
        BasketballLevelText.text = "LVL " + Upgrades_Manager.Basketball.currentLevel;

        float basketballDamage = Upgrades_Manager.Basketball.currentDamage;
        BasketballDamageText.text = "" + (int)basketballDamage;
        if (basketballDamage / 1000 > 1)
        {
            BasketballDamageText.text = (basketballDamage / 1000).ToString("#.##") + "k";
        }
        if (basketballDamage / 1000000 > 1)
        {
            BasketballDamageText.text = (basketballDamage / 1000000).ToString("#.##") + "m";
        }
        if (basketballDamage / 1000000000 > 1)
        {
            BasketballDamageText.text = (basketballDamage / 1000000000).ToString("#.##") + "b";
        }
        // 3,000,000,000 passes the "b" test but not the "T" test, so it ends as "3b".
        if (basketballDamage / 1000000000000 > 1)
        {
            BasketballDamageText.text = (basketballDamage / 1000000000000).ToString("#.##") + "T";
        }

        // The price uses its own local variable, so the damage and price labels are shortened
        // independently of each other.
        float basketballPrice = Upgrades_Manager.Basketball.currentPrice;
        BasketballPriceText.text = "" + (int)basketballPrice;
        if (basketballPrice / 1000 > 1)
        {
            BasketballPriceText.text = (basketballPrice / 1000).ToString("#.##") + "k";
        }
        if (basketballPrice / 1000000 > 1)
        {
            BasketballPriceText.text = (basketballPrice / 1000000).ToString("#.##") + "m";
        }
        if (basketballPrice / 1000000000 > 1)
        {
            BasketballPriceText.text = (basketballPrice / 1000000000).ToString("#.##") + "b";
        }
        if (basketballPrice / 1000000000000 > 1)
        {
            BasketballPriceText.text = (basketballPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Tennis. It is called before UpdateBasketballTexts in
    /// UpdateUpgradesTexts, which is harmless because each method writes only its own labels.
    /// </summary>
    private void UpdateTennisTexts()
    {
        TennisLevelText.text = "LVL " + Upgrades_Manager.Tennis.currentLevel;

        float tennisDamage = Upgrades_Manager.Tennis.currentDamage;
        TennisDamageText.text = "" + (int)tennisDamage;
        if (tennisDamage / 1000 > 1)
        {
            TennisDamageText.text = (tennisDamage / 1000).ToString("#.##") + "k";
        }
        if (tennisDamage / 1000000 > 1)
        {
            TennisDamageText.text = (tennisDamage / 1000000).ToString("#.##") + "m";
        }
        if (tennisDamage / 1000000000 > 1)
        {
            TennisDamageText.text = (tennisDamage / 1000000000).ToString("#.##") + "b";
        }
        if (tennisDamage / 1000000000000 > 1)
        {
            TennisDamageText.text = (tennisDamage / 1000000000000).ToString("#.##") + "T";
        }

        // 10,000 gives 10000/1000 = 10, and "#.##" prints it as "10k" with no decimal point.
        float tennisPrice = Upgrades_Manager.Tennis.currentPrice;
        TennisPriceText.text = "" + (int)tennisPrice;
        if (tennisPrice / 1000 > 1)
        {
            TennisPriceText.text = (tennisPrice / 1000).ToString("#.##") + "k";
        }
        if (tennisPrice / 1000000 > 1)
        {
            TennisPriceText.text = (tennisPrice / 1000000).ToString("#.##") + "m";
        }
        if (tennisPrice / 1000000000 > 1)
        {
            TennisPriceText.text = (tennisPrice / 1000000000).ToString("#.##") + "b";
        }
        if (tennisPrice / 1000000000000 > 1)
        {
            TennisPriceText.text = (tennisPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Football with the same four-step overwrite chain for damage and
    /// price.
    /// </summary>
    private void UpdateFootballTexts()
    {
        FootballLevelText.text = "LVL " + Upgrades_Manager.Football.currentLevel;

        float footballDamage = Upgrades_Manager.Football.currentDamage;
        FootballDamageText.text = "" + (int)footballDamage;
        // 1000.4 passes this check, but 1.0004 rounds to "1" under "#.##", so the label reads
        // "1k".
        if (footballDamage / 1000 > 1)
        {
            FootballDamageText.text = (footballDamage / 1000).ToString("#.##") + "k";
        }
        if (footballDamage / 1000000 > 1)
        {
            FootballDamageText.text = (footballDamage / 1000000).ToString("#.##") + "m";
        }
        if (footballDamage / 1000000000 > 1)
        {
            FootballDamageText.text = (footballDamage / 1000000000).ToString("#.##") + "b";
        }
        if (footballDamage / 1000000000000 > 1)
        {
            FootballDamageText.text = (footballDamage / 1000000000000).ToString("#.##") + "T";
        }

        float footballPrice = Upgrades_Manager.Football.currentPrice;
        FootballPriceText.text = "" + (int)footballPrice;
        if (footballPrice / 1000 > 1)
        {
            FootballPriceText.text = (footballPrice / 1000).ToString("#.##") + "k";
        }
        if (footballPrice / 1000000 > 1)
        {
            FootballPriceText.text = (footballPrice / 1000000).ToString("#.##") + "m";
        }
        if (footballPrice / 1000000000 > 1)
        {
            FootballPriceText.text = (footballPrice / 1000000000).ToString("#.##") + "b";
        }
        if (footballPrice / 1000000000000 > 1)
        {
            FootballPriceText.text = (footballPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Golf. The label fields must be assigned to the golf texts, or the
    /// values will appear in another upgrade's slot.
    /// </summary>
    private void UpdateGolfTexts()
    {
        GolfLevelText.text = "LVL " + Upgrades_Manager.Golf.currentLevel;

        float golfDamage = Upgrades_Manager.Golf.currentDamage;
        GolfDamageText.text = "" + (int)golfDamage;
        if (golfDamage / 1000 > 1)
        {
            GolfDamageText.text = (golfDamage / 1000).ToString("#.##") + "k";
        }
        if (golfDamage / 1000000 > 1)
        {
            GolfDamageText.text = (golfDamage / 1000000).ToString("#.##") + "m";
        }
        if (golfDamage / 1000000000 > 1)
        {
            GolfDamageText.text = (golfDamage / 1000000000).ToString("#.##") + "b";
        }
        if (golfDamage / 1000000000000 > 1)
        {
            GolfDamageText.text = (golfDamage / 1000000000000).ToString("#.##") + "T";
        }

        // A price of 999 stays "999", because 999/1000 is not above 1.
        float golfPrice = Upgrades_Manager.Golf.currentPrice;
        GolfPriceText.text = "" + (int)golfPrice;
        if (golfPrice / 1000 > 1)
        {
            GolfPriceText.text = (golfPrice / 1000).ToString("#.##") + "k";
        }
        if (golfPrice / 1000000 > 1)
        {
            GolfPriceText.text = (golfPrice / 1000000).ToString("#.##") + "m";
        }
        if (golfPrice / 1000000000 > 1)
        {
            GolfPriceText.text = (golfPrice / 1000000000).ToString("#.##") + "b";
        }
        if (golfPrice / 1000000000000 > 1)
        {
            GolfPriceText.text = (golfPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Volley; its layout matches the other upgrade methods.
    /// </summary>
    private void UpdateVolleyTexts()
    {
        VolleyLevelText.text = "LVL " + Upgrades_Manager.Volley.currentLevel;

        float volleyDamage = Upgrades_Manager.Volley.currentDamage;
        VolleyDamageText.text = "" + (int)volleyDamage;
        if (volleyDamage / 1000 > 1)
        {
            VolleyDamageText.text = (volleyDamage / 1000).ToString("#.##") + "k";
        }
        if (volleyDamage / 1000000 > 1)
        {
            VolleyDamageText.text = (volleyDamage / 1000000).ToString("#.##") + "m";
        }
        if (volleyDamage / 1000000000 > 1)
        {
            VolleyDamageText.text = (volleyDamage / 1000000000).ToString("#.##") + "b";
        }
        if (volleyDamage / 1000000000000 > 1)
        {
            VolleyDamageText.text = (volleyDamage / 1000000000000).ToString("#.##") + "T";
        }

        // 7,250,000,000 first becomes "7250k", then "7250m", and finally "7.25b".
        float volleyPrice = Upgrades_Manager.Volley.currentPrice;
        VolleyPriceText.text = "" + (int)volleyPrice;
        if (volleyPrice / 1000 > 1)
        {
            VolleyPriceText.text = (volleyPrice / 1000).ToString("#.##") + "k";
        }
        if (volleyPrice / 1000000 > 1)
        {
            VolleyPriceText.text = (volleyPrice / 1000000).ToString("#.##") + "m";
        }
        if (volleyPrice / 1000000000 > 1)
        {
            VolleyPriceText.text = (volleyPrice / 1000000000).ToString("#.##") + "b";
        }
        if (volleyPrice / 1000000000000 > 1)
        {
            VolleyPriceText.text = (volleyPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Beach, filling the level, damage and price labels in that order.
    /// </summary>
    private void UpdateBeachTexts()
    {
        BeachLevelText.text = "LVL " + Upgrades_Manager.Beach.currentLevel;

        float beachDamage = Upgrades_Manager.Beach.currentDamage;
        BeachDamageText.text = "" + (int)beachDamage;
        if (beachDamage / 1000 > 1)
        {
            BeachDamageText.text = (beachDamage / 1000).ToString("#.##") + "k";
        }
        if (beachDamage / 1000000 > 1)
        {
            BeachDamageText.text = (beachDamage / 1000000).ToString("#.##") + "m";
        }
        if (beachDamage / 1000000000 > 1)
        {
            BeachDamageText.text = (beachDamage / 1000000000).ToString("#.##") + "b";
        }
        if (beachDamage / 1000000000000 > 1)
        {
            BeachDamageText.text = (beachDamage / 1000000000000).ToString("#.##") + "T";
        }

        // Values are read once into a local float, so all four threshold checks test the same
        // number.
        float beachPrice = Upgrades_Manager.Beach.currentPrice;
        BeachPriceText.text = "" + (int)beachPrice;
        if (beachPrice / 1000 > 1)
        {
            BeachPriceText.text = (beachPrice / 1000).ToString("#.##") + "k";
        }
        if (beachPrice / 1000000 > 1)
        {
            BeachPriceText.text = (beachPrice / 1000000).ToString("#.##") + "m";
        }
        if (beachPrice / 1000000000 > 1)
        {
            BeachPriceText.text = (beachPrice / 1000000000).ToString("#.##") + "b";
        }
        if (beachPrice / 1000000000000 > 1)
        {
            BeachPriceText.text = (beachPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Bowling with the shared shortening scheme.
    /// </summary>
    private void UpdateBowlingTexts()
    {
        BowlingLevelText.text = "LVL " + Upgrades_Manager.Bowling.currentLevel;

        float bowlingDamage = Upgrades_Manager.Bowling.currentDamage;
        // The cast happens before any suffix test, so 1500.9 briefly becomes "1500", then the "k"
        // block replaces it with "1.5k", calculated from the unrounded float.
        BowlingDamageText.text = "" + (int)bowlingDamage;
        if (bowlingDamage / 1000 > 1)
        {
            BowlingDamageText.text = (bowlingDamage / 1000).ToString("#.##") + "k";
        }
        if (bowlingDamage / 1000000 > 1)
        {
            BowlingDamageText.text = (bowlingDamage / 1000000).ToString("#.##") + "m";
        }
        if (bowlingDamage / 1000000000 > 1)
        {
            BowlingDamageText.text = (bowlingDamage / 1000000000).ToString("#.##") + "b";
        }
        if (bowlingDamage / 1000000000000 > 1)
        {
            BowlingDamageText.text = (bowlingDamage / 1000000000000).ToString("#.##") + "T";
        }

        float bowlingPrice = Upgrades_Manager.Bowling.currentPrice;
        BowlingPriceText.text = "" + (int)bowlingPrice;
        if (bowlingPrice / 1000 > 1)
        {
            BowlingPriceText.text = (bowlingPrice / 1000).ToString("#.##") + "k";
        }
        if (bowlingPrice / 1000000 > 1)
        {
            BowlingPriceText.text = (bowlingPrice / 1000000).ToString("#.##") + "m";
        }
        if (bowlingPrice / 1000000000 > 1)
        {
            BowlingPriceText.text = (bowlingPrice / 1000000000).ToString("#.##") + "b";
        }
        if (bowlingPrice / 1000000000000 > 1)
        {
            BowlingPriceText.text = (bowlingPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Dragon and writes the three dragon labels.
    /// </summary>
    private void UpdateDragonTexts()
    {
        DragonLevelText.text = "LVL " + Upgrades_Manager.Dragon.currentLevel;

        float dragonDamage = Upgrades_Manager.Dragon.currentDamage;
        DragonDamageText.text = "" + (int)dragonDamage;
        if (dragonDamage / 1000 > 1)
        {
            DragonDamageText.text = (dragonDamage / 1000).ToString("#.##") + "k";
        }
        if (dragonDamage / 1000000 > 1)
        {
            DragonDamageText.text = (dragonDamage / 1000000).ToString("#.##") + "m";
        }
        if (dragonDamage / 1000000000 > 1)
        {
            DragonDamageText.text = (dragonDamage / 1000000000).ToString("#.##") + "b";
        }
        if (dragonDamage / 1000000000000 > 1)
        {
            DragonDamageText.text = (dragonDamage / 1000000000000).ToString("#.##") + "T";
        }

        // 2,000,000,000,000 passes all four checks and ends as "2T".
        float dragonPrice = Upgrades_Manager.Dragon.currentPrice;
        DragonPriceText.text = "" + (int)dragonPrice;
        if (dragonPrice / 1000 > 1)
        {
            DragonPriceText.text = (dragonPrice / 1000).ToString("#.##") + "k";
        }
        if (dragonPrice / 1000000 > 1)
        {
            DragonPriceText.text = (dragonPrice / 1000000).ToString("#.##") + "m";
        }
        if (dragonPrice / 1000000000 > 1)
        {
            DragonPriceText.text = (dragonPrice / 1000000000).ToString("#.##") + "b";
        }
        if (dragonPrice / 1000000000000 > 1)
        {
            DragonPriceText.text = (dragonPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Wooden and writes its three labels.
    /// </summary>
    private void UpdateWoodenTexts()
    {
        WoodenLevelText.text = "LVL " + Upgrades_Manager.Wooden.currentLevel;

        float woodenDamage = Upgrades_Manager.Wooden.currentDamage;
        WoodenDamageText.text = "" + (int)woodenDamage;
        if (woodenDamage / 1000 > 1)
        {
            WoodenDamageText.text = (woodenDamage / 1000).ToString("#.##") + "k";
        }
        if (woodenDamage / 1000000 > 1)
        {
            WoodenDamageText.text = (woodenDamage / 1000000).ToString("#.##") + "m";
        }
        if (woodenDamage / 1000000000 > 1)
        {
            WoodenDamageText.text = (woodenDamage / 1000000000).ToString("#.##") + "b";
        }
        if (woodenDamage / 1000000000000 > 1)
        {
            WoodenDamageText.text = (woodenDamage / 1000000000000).ToString("#.##") + "T";
        }

        // A price of 1,005 gives 1.005, which shows as "1k" or "1.01k" depending on how the float
        // rounds at two decimals.
        float woodenPrice = Upgrades_Manager.Wooden.currentPrice;
        WoodenPriceText.text = "" + (int)woodenPrice;
        if (woodenPrice / 1000 > 1)
        {
            WoodenPriceText.text = (woodenPrice / 1000).ToString("#.##") + "k";
        }
        if (woodenPrice / 1000000 > 1)
        {
            WoodenPriceText.text = (woodenPrice / 1000000).ToString("#.##") + "m";
        }
        if (woodenPrice / 1000000000 > 1)
        {
            WoodenPriceText.text = (woodenPrice / 1000000000).ToString("#.##") + "b";
        }
        if (woodenPrice / 1000000000000 > 1)
        {
            WoodenPriceText.text = (woodenPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Moon and applies the same scheme to damage and price.
    /// </summary>
    private void UpdateMoonTexts()
    {
        MoonLevelText.text = "LVL " + Upgrades_Manager.Moon.currentLevel;

        float moonDamage = Upgrades_Manager.Moon.currentDamage;
        MoonDamageText.text = "" + (int)moonDamage;
        if (moonDamage / 1000 > 1)
        {
            MoonDamageText.text = (moonDamage / 1000).ToString("#.##") + "k";
        }
        if (moonDamage / 1000000 > 1)
        {
            MoonDamageText.text = (moonDamage / 1000000).ToString("#.##") + "m";
        }
        if (moonDamage / 1000000000 > 1)
        {
            MoonDamageText.text = (moonDamage / 1000000000).ToString("#.##") + "b";
        }
        if (moonDamage / 1000000000000 > 1)
        {
            MoonDamageText.text = (moonDamage / 1000000000000).ToString("#.##") + "T";
        }

        // 360,000 becomes "360k", since 360 is above 1 but 0.36 is not.
        float moonPrice = Upgrades_Manager.Moon.currentPrice;
        MoonPriceText.text = "" + (int)moonPrice;
        if (moonPrice / 1000 > 1)
        {
            MoonPriceText.text = (moonPrice / 1000).ToString("#.##") + "k";
        }
        if (moonPrice / 1000000 > 1)
        {
            MoonPriceText.text = (moonPrice / 1000000).ToString("#.##") + "m";
        }
        if (moonPrice / 1000000000 > 1)
        {
            MoonPriceText.text = (moonPrice / 1000000000).ToString("#.##") + "b";
        }
        if (moonPrice / 1000000000000 > 1)
        {
            MoonPriceText.text = (moonPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Earth and writes the three earth labels.
    /// </summary>
    private void UpdateEarthTexts()
    {
        EarthLevelText.text = "LVL " + Upgrades_Manager.Earth.currentLevel;

        float earthDamage = Upgrades_Manager.Earth.currentDamage;
        EarthDamageText.text = "" + (int)earthDamage;
        if (earthDamage / 1000 > 1)
        {
            EarthDamageText.text = (earthDamage / 1000).ToString("#.##") + "k";
        }
        if (earthDamage / 1000000 > 1)
        {
            EarthDamageText.text = (earthDamage / 1000000).ToString("#.##") + "m";
        }
        if (earthDamage / 1000000000 > 1)
        {
            EarthDamageText.text = (earthDamage / 1000000000).ToString("#.##") + "b";
        }
        if (earthDamage / 1000000000000 > 1)
        {
            EarthDamageText.text = (earthDamage / 1000000000000).ToString("#.##") + "T";
        }

        // The price and damage both go through the same steps, so they show the same suffix when
        // they are of the same size.
        float earthPrice = Upgrades_Manager.Earth.currentPrice;
        EarthPriceText.text = "" + (int)earthPrice;
        if (earthPrice / 1000 > 1)
        {
            EarthPriceText.text = (earthPrice / 1000).ToString("#.##") + "k";
        }
        if (earthPrice / 1000000 > 1)
        {
            EarthPriceText.text = (earthPrice / 1000000).ToString("#.##") + "m";
        }
        if (earthPrice / 1000000000 > 1)
        {
            EarthPriceText.text = (earthPrice / 1000000000).ToString("#.##") + "b";
        }
        if (earthPrice / 1000000000000 > 1)
        {
            EarthPriceText.text = (earthPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Watermelon and applies the shared scheme.
    /// </summary>
    private void UpdateWatermelonTexts()
    {
        WatermelonLevelText.text = "LVL " + Upgrades_Manager.Watermelon.currentLevel;

        float watermelonDamage = Upgrades_Manager.Watermelon.currentDamage;
        WatermelonDamageText.text = "" + (int)watermelonDamage;
        if (watermelonDamage / 1000 > 1)
        {
            WatermelonDamageText.text = (watermelonDamage / 1000).ToString("#.##") + "k";
        }
        if (watermelonDamage / 1000000 > 1)
        {
            WatermelonDamageText.text = (watermelonDamage / 1000000).ToString("#.##") + "m";
        }
        if (watermelonDamage / 1000000000 > 1)
        {
            WatermelonDamageText.text = (watermelonDamage / 1000000000).ToString("#.##") + "b";
        }
        if (watermelonDamage / 1000000000000 > 1)
        {
            WatermelonDamageText.text = (watermelonDamage / 1000000000000).ToString("#.##") + "T";
        }

        // 88,800,000 becomes "88.8m" after the "k" result is overwritten.
        float watermelonPrice = Upgrades_Manager.Watermelon.currentPrice;
        WatermelonPriceText.text = "" + (int)watermelonPrice;
        if (watermelonPrice / 1000 > 1)
        {
            WatermelonPriceText.text = (watermelonPrice / 1000).ToString("#.##") + "k";
        }
        if (watermelonPrice / 1000000 > 1)
        {
            WatermelonPriceText.text = (watermelonPrice / 1000000).ToString("#.##") + "m";
        }
        if (watermelonPrice / 1000000000 > 1)
        {
            WatermelonPriceText.text = (watermelonPrice / 1000000000).ToString("#.##") + "b";
        }
        if (watermelonPrice / 1000000000000 > 1)
        {
            WatermelonPriceText.text = (watermelonPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Reads Upgrades_Manager.Volcano. It is the last call in UpdateUpgradesTexts.
    /// </summary>
    private void UpdateVolcanoTexts()
    {
        VolcanoLevelText.text = "LVL " + Upgrades_Manager.Volcano.currentLevel;

        float volcanoDamage = Upgrades_Manager.Volcano.currentDamage;
        VolcanoDamageText.text = "" + (int)volcanoDamage;
        if (volcanoDamage / 1000 > 1)
        {
            VolcanoDamageText.text = (volcanoDamage / 1000).ToString("#.##") + "k";
        }
        if (volcanoDamage / 1000000 > 1)
        {
            VolcanoDamageText.text = (volcanoDamage / 1000000).ToString("#.##") + "m";
        }
        if (volcanoDamage / 1000000000 > 1)
        {
            VolcanoDamageText.text = (volcanoDamage / 1000000000).ToString("#.##") + "b";
        }
        if (volcanoDamage / 1000000000000 > 1)
        {
            VolcanoDamageText.text = (volcanoDamage / 1000000000000).ToString("#.##") + "T";
        }

        // 4,560,000,000,000 shows "4.56T".
        float volcanoPrice = Upgrades_Manager.Volcano.currentPrice;
        VolcanoPriceText.text = "" + (int)volcanoPrice;
        if (volcanoPrice / 1000 > 1)
        {
            VolcanoPriceText.text = (volcanoPrice / 1000).ToString("#.##") + "k";
        }
        if (volcanoPrice / 1000000 > 1)
        {
            VolcanoPriceText.text = (volcanoPrice / 1000000).ToString("#.##") + "m";
        }
        if (volcanoPrice / 1000000000 > 1)
        {
            VolcanoPriceText.text = (volcanoPrice / 1000000000).ToString("#.##") + "b";
        }
        if (volcanoPrice / 1000000000000 > 1)
        {
            VolcanoPriceText.text = (volcanoPrice / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// Called every frame from Update. Unlike the upgrade labels, the starting text is
    /// Game_Controller.COINS in its own default string form, not an (int) cast.
    /// </summary>
    private void UpdateCoinsText()
    {
        // A float copy is used for the threshold tests. A float keeps about seven significant
        // digits, so the low digits of very large counts are lost, but the two-decimal suffix
        // display hides this.
        float currentCoins = Game_Controller.COINS;
        CoinsText.text = Game_Controller.COINS + "";
        // 12,345 coins gives 12.345, which shows "12.35k"; the value 1000 itself stays in its
        // plain form.
        if (currentCoins / 1000 > 1)
        {
            CoinsText.text = (currentCoins / 1000).ToString("#.##") + "k";
        }
        if (currentCoins / 1000000 > 1)
        {
            CoinsText.text = (currentCoins / 1000000).ToString("#.##") + "m";
        }
        if (currentCoins / 1000000000 > 1)
        {
            CoinsText.text = (currentCoins / 1000000000).ToString("#.##") + "b";
        }
        if (currentCoins / 1000000000000 > 1)
        {
            CoinsText.text = (currentCoins / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// The same per-frame shortening, applied to Game_Controller.GOLDENCOINS.
    /// </summary>
    private void UpdateGoldenCoinsText()
    {
        float goldenCoins = Game_Controller.GOLDENCOINS;
        // Small counts show exactly as Game_Controller.GOLDENCOINS prints itself; only values
        // above 1000 are turned into suffix form.
        GoldenCoinsText.text = Game_Controller.GOLDENCOINS + "";
        if (goldenCoins / 1000 > 1)
        {
            GoldenCoinsText.text = (goldenCoins / 1000).ToString("#.##") + "k";
        }
        if (goldenCoins / 1000000 > 1)
        {
            GoldenCoinsText.text = (goldenCoins / 1000000).ToString("#.##") + "m";
        }
        if (goldenCoins / 1000000000 > 1)
        {
            GoldenCoinsText.text = (goldenCoins / 1000000000).ToString("#.##") + "b";
        }
        if (goldenCoins / 1000000000000 > 1)
        {
            GoldenCoinsText.text = (goldenCoins / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// The same per-frame shortening, applied to Game_Controller.COLLECTABLE_COINS.
    /// </summary>
    private void UpdateCollectableCoinsText()
    {
        float collectableCoins = Game_Controller.COLLECTABLE_COINS;
        // For example, 2,000,000 first writes the plain number, then "2000k", and ends as "2m".
        CollectableCoinsText.text = Game_Controller.COLLECTABLE_COINS + "";
        if (collectableCoins / 1000 > 1)
        {
            CollectableCoinsText.text = (collectableCoins / 1000).ToString("#.##") + "k";
        }
        if (collectableCoins / 1000000 > 1)
        {
            CollectableCoinsText.text = (collectableCoins / 1000000).ToString("#.##") + "m";
        }
        if (collectableCoins / 1000000000 > 1)
        {
            CollectableCoinsText.text = (collectableCoins / 1000000000).ToString("#.##") + "b";
        }
        if (collectableCoins / 1000000000000 > 1)
        {
            CollectableCoinsText.text = (collectableCoins / 1000000000000).ToString("#.##") + "T";
        }
    }

    /// <summary>
    /// A public entry point, also used by Start. Afterwards the balls group is the only visible,
    /// clickable group, and its button is the only light one.
    /// </summary>
    public void SetBallsCG()
    {
        // Enable CG
        EnableCG(BALLS_CG);
        // Disable CG
        DisableCG(BOOSTERS_CG);
        // All three groups are set on every call, so the result doesn't depend on which panel was
        // shown before, and calling it twice in a row changes nothing.
        DisableCG(SETTINGS_CG);
        // Change Buttons Colors
        BallsButton.image.color = lightGrey;
        BoostersButton.image.color = darkGrey;
        SettingsButton.image.color = darkGrey;
    }

    /// <summary>
    /// Shows the boosters panel by the same steps: one group enabled, the other two disabled, and
    /// the button colours set to match.
    /// </summary>
    public void SetBoostersCG()
    {
        // Enable CG
        EnableCG(BOOSTERS_CG);
        // Disable CG
        DisableCG(BALLS_CG);
        // The settings group is switched off too, so moving from settings straight to boosters
        // leaves no two panels open at once.
        DisableCG(SETTINGS_CG);
        // Change Buttons Colors
        BallsButton.image.color = darkGrey;
        BoostersButton.image.color = lightGrey;
        SettingsButton.image.color = darkGrey;
    }

    /// <summary>
    /// Shows the settings panel. The other two groups are disabled in a different order than in the
    /// other setters, which makes no difference because each call touches a different group.
    /// </summary>
    public void SetSettingsCG()
    {
        // Enable CG
        EnableCG(SETTINGS_CG);
        // Disable CG
        DisableCG(BOOSTERS_CG);
        DisableCG(BALLS_CG);
        // Change Buttons Colors
        BallsButton.image.color = darkGrey;
        BoostersButton.image.color = darkGrey;
        // Only the settings button is light, matching the one visible panel.
        SettingsButton.image.color = lightGrey;
    }

    /// <summary>
    /// All three properties are set together. Raising alpha alone would leave the panel unclickable
    /// if it had been disabled earlier.
    /// </summary>
    private void EnableCG(CanvasGroup cg)
    {
        // A null group raises a NullReferenceException here.
        cg.alpha = 1.0f;
        cg.interactable = true;
        cg.blocksRaycasts = true;
    }

    /// <summary>
    /// The GameObject stays active, so scripts under a hidden panel keep running and its children
    /// keep their state. Only drawing and input are switched off.
    /// </summary>
    private void DisableCG(CanvasGroup cg)
    {
        // Alpha 0 only makes the panel invisible; without the two lines below it would still catch
        // clicks.
        cg.alpha = 0.0f;
        cg.interactable = false;
        // With blocksRaycasts off, clicks pass through the hidden panel to the visible one in the
        // same screen area.
        cg.blocksRaycasts = false;
    }

}
