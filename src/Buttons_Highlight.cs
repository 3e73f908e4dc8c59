/*
 * Every frame, tints fifteen upgrade buttons by whether their current price can be paid, and hides
 * a button once its price passes one billion. For each button, CheckIfCanPurchase eases the colour
 * toward green when Game_Controller's affordability check passes and the price is under the limit,
 * or toward grey otherwise. A click snaps the button straight to grey, and the fade resumes on the
 * next frame. CheckToDestroy runs after it and reads the same static Upgrades_Manager prices.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buttons_Highlight : MonoBehaviour {

	
    /// <summary>
    /// Each button is assigned in the Inspector. Start adds a listener to every one, and Update
    /// reads every image, so one empty slot makes both throw.
    /// </summary>
    [Header("Buttons to Highlight")]
    public Button TapUpgradeButton, BallUpgradeButton, TennisUpgradeButton, BasketballUpgradeButton,FootballUpgradeButton,
        GolfUpgradeButton, VolleyUpgradeButton, BeachUpgradeButton, BowlingUpgradeButton, DragonUpgradeButton, WoodenUpgradeButton,
        MoonUpgradeButton, EarthUpgradeButton, WatermelonUpgradeButton, VolcanoUpgradeButton;

    [Header("Colors")]
    private Color32 lightGrey = new Color32(75, 75, 75, 255);

    /// <summary>
    /// The price limit shared by both checks. A price of exactly 1,000,000,000 passes neither
    /// strict test, so that button is not hidden and fades grey like one that cannot be bought.
    /// </summary>
    private const int bilion = 1000000000;


    // Use this for initialization
    void Start () {
        // Each lambda names its own button field, so a click greys only that button. If the
        // upgrade is still affordable, the green comes back over the following frames.
        TapUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(TapUpgradeButton); });
        BallUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(BallUpgradeButton); });
        TennisUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(TennisUpgradeButton); });
        BasketballUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(BasketballUpgradeButton); });
        FootballUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(FootballUpgradeButton); });
        GolfUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(GolfUpgradeButton); });
        VolleyUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(VolleyUpgradeButton); });
        BeachUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(BeachUpgradeButton); });
        BowlingUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(BowlingUpgradeButton); });
        DragonUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(DragonUpgradeButton); });
        WoodenUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(WoodenUpgradeButton); });
        MoonUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(MoonUpgradeButton); });
        EarthUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(EarthUpgradeButton); });
        WatermelonUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(WatermelonUpgradeButton); });
        VolcanoUpgradeButton.onClick.AddListener(() => { DisableHighlightButton(VolcanoUpgradeButton); });

    }
	
	// Update is called once per frame
	void Update () {
        // Colour runs before hiding. A hidden button still has its colour updated every frame,
        // though its image is disabled.
        CheckIfCanPurchase();
        CheckToDestroy();
	}

    /// <summary>
    /// Uses the same fifteen price fields as CheckIfCanPurchase. Adding an upgrade means adding a
    /// field, a listener and a branch in both methods.
    /// </summary>
    private void CheckToDestroy()
    {
        // Checked every frame with no flag kept, so HideButton repeats on every frame once a price
        // passes the limit. Calls after the first change nothing further.
        if (Upgrades_Manager.Tap.currentPrice > bilion )
        {
            HideButton(TapUpgradeButton);
        }
        if (Upgrades_Manager.Ball.currentPrice > bilion )
        {
            HideButton(BallUpgradeButton);
        }
        if (Upgrades_Manager.Tennis.currentPrice > bilion )
        {
            HideButton(TennisUpgradeButton);
        }
        if (Upgrades_Manager.Basketball.currentPrice > bilion )
        {
            HideButton(BasketballUpgradeButton);
        }
        if (Upgrades_Manager.Football.currentPrice > bilion)
        {
            HideButton(FootballUpgradeButton);
        }
        if (Upgrades_Manager.Golf.currentPrice > bilion )
        {
            HideButton(GolfUpgradeButton);
        }
        if (Upgrades_Manager.Volley.currentPrice > bilion )
        {
            HideButton(VolleyUpgradeButton);
        }
        if (Upgrades_Manager.Beach.currentPrice > bilion )
        {
            HideButton(BeachUpgradeButton);
        }
        if (Upgrades_Manager.Bowling.currentPrice > bilion )
        {
            HideButton(BowlingUpgradeButton);
        }
        if (Upgrades_Manager.Dragon.currentPrice > bilion )
        {
            HideButton(DragonUpgradeButton);
        }
        if (Upgrades_Manager.Wooden.currentPrice > bilion )
        {
            HideButton(WoodenUpgradeButton);
        }
        if (Upgrades_Manager.Moon.currentPrice > bilion )
        {
            HideButton(MoonUpgradeButton);
        }
        if (Upgrades_Manager.Earth.currentPrice > bilion )
        {
            HideButton(EarthUpgradeButton);
        }
        if (Upgrades_Manager.Watermelon.currentPrice > bilion )
        {
            HideButton(WatermelonUpgradeButton);
        }
        if (Upgrades_Manager.Volcano.currentPrice > bilion )
        {
            HideButton(VolcanoUpgradeButton);
        }
    }

    /// <summary>
    /// Called once per frame from Update, so the per-call Lerp factor sets how fast buttons change
    /// colour.
    /// </summary>
    private void CheckIfCanPurchase()
    {
        // Both conditions must hold for green. The price test keeps a button at or over the limit
        // from lighting up even when the money is there.
        if(Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Tap.currentPrice) && Upgrades_Manager.Tap.currentPrice < bilion )
        {
            HighlightButton(TapUpgradeButton);
        } else
        {
            // Lerp with 0.05 moves the colour 5% of the remaining distance each frame, so the gap
            // shrinks as 0.95 to the power of the frame count. After 60 frames about 4.6% remains.
            // The fade is per frame, not per second, so it runs faster at higher frame rates.
            TapUpgradeButton.image.color = Color.Lerp(TapUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Ball.currentPrice) && Upgrades_Manager.Ball.currentPrice < bilion )
        {
            HighlightButton(BallUpgradeButton);
        }
        else
        {
            BallUpgradeButton.image.color = Color.Lerp(BallUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Tennis.currentPrice) && Upgrades_Manager.Tennis.currentPrice < bilion )
        {
            HighlightButton(TennisUpgradeButton);
        }
        else
        {
            TennisUpgradeButton.image.color = Color.Lerp(TennisUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Basketball.currentPrice) && Upgrades_Manager.Basketball.currentPrice < bilion )
        {
            HighlightButton(BasketballUpgradeButton);
        }
        else
        {
            BasketballUpgradeButton.image.color = Color.Lerp(BasketballUpgradeButton.image.color,lightGrey,0.05f);
        }
        // Unlike some branches above, this price comparison has no trailing space. The behaviour
        // is identical.
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Football.currentPrice) && Upgrades_Manager.Football.currentPrice < bilion)
        {
            HighlightButton(FootballUpgradeButton);
        }
        else
        {
            FootballUpgradeButton.image.color = Color.Lerp(FootballUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Golf.currentPrice) && Upgrades_Manager.Golf.currentPrice < bilion)
        {
            HighlightButton(GolfUpgradeButton);
        }
        else
        {
            GolfUpgradeButton.image.color = Color.Lerp(GolfUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Volley.currentPrice) && Upgrades_Manager.Volley.currentPrice < bilion)
        {
            HighlightButton(VolleyUpgradeButton);
        }
        else
        {
            VolleyUpgradeButton.image.color = Color.Lerp(VolleyUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Beach.currentPrice) && Upgrades_Manager.Beach.currentPrice < bilion)
        {
            HighlightButton(BeachUpgradeButton);
        }
        else
        {
            BeachUpgradeButton.image.color = Color.Lerp(BeachUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Bowling.currentPrice) && Upgrades_Manager.Bowling.currentPrice < bilion)
        {
            HighlightButton(BowlingUpgradeButton);
        }
        else
        {
            BowlingUpgradeButton.image.color = Color.Lerp(BowlingUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Dragon.currentPrice) && Upgrades_Manager.Dragon.currentPrice < bilion)
        {
            HighlightButton(DragonUpgradeButton);
        }
        else
        {
            DragonUpgradeButton.image.color = Color.Lerp(DragonUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Wooden.currentPrice) && Upgrades_Manager.Wooden.currentPrice < bilion)
        {
            HighlightButton(WoodenUpgradeButton);
        }
        else
        {
            WoodenUpgradeButton.image.color = Color.Lerp(WoodenUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Moon.currentPrice) && Upgrades_Manager.Moon.currentPrice < bilion)
        {
            HighlightButton(MoonUpgradeButton);
        }
        else
        {
            MoonUpgradeButton.image.color = Color.Lerp(MoonUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Earth.currentPrice) && Upgrades_Manager.Earth.currentPrice < bilion)
        {
            HighlightButton(EarthUpgradeButton);
        }
        else
        {
            EarthUpgradeButton.image.color = Color.Lerp(EarthUpgradeButton.image.color, lightGrey, 0.05f);
        }

        // The last two upgrades follow the same pattern as the rest: highlight when affordable and
        // under the limit, otherwise ease toward grey.
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Watermelon.currentPrice) && Upgrades_Manager.Watermelon.currentPrice < bilion)
        {
            HighlightButton(WatermelonUpgradeButton);
        }
        else
        {
            WatermelonUpgradeButton.image.color = Color.Lerp(WatermelonUpgradeButton.image.color, lightGrey, 0.05f);
        }
        if (Game_Controller.CheckIfEnoughMoneyToPurchaseBis(Upgrades_Manager.Volcano.currentPrice) && Upgrades_Manager.Volcano.currentPrice < bilion)
        {
            HighlightButton(VolcanoUpgradeButton);
        }
        else
        {
            VolcanoUpgradeButton.image.color = Color.Lerp(VolcanoUpgradeButton.image.color, lightGrey, 0.05f);
        }


    }

    private void HighlightButton( Button b)
    {
        // The same 5% per-frame easing as the grey branch, toward opaque pure green. A button that
        // has just become affordable takes many frames to look fully green.
        b.image.color = Color.Lerp(b.image.color, new Color(0.0f, 1.0f, 0.0f, 1.0f), 0.05f);
    }

    private void DisableHighlightButton(Button b)
    {
        // Sets the colour outright rather than easing, so the click gives instant feedback before
        // the per-frame fade takes over again.
        b.image.color = lightGrey;
    }

    private void HideButton(Button b)
    {
        // Only the Image component is disabled. The Button component and its GameObject stay
        // enabled.
        b.image.enabled = false;
        // Needs at least two children, or GetChild throws. Only the first two children are
        // deactivated, so any further children stay visible.
        b.transform.GetChild(0).gameObject.SetActive(false);
        b.transform.GetChild(1).gameObject.SetActive(false);
    }

}
