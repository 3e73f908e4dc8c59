/*
 * Holds one upgradeable item's level, price and damage, and recomputes the price and damage from
 * fixed starting values whenever the level changes. SetNextLevel raises the level and then calls
 * SetNextPrice and SetNextDamage. LoadValuesFromPrefs restores a saved level and damage as given
 * and recomputes only the price. Both formulas start again from the initial values each time
 * instead of compounding the current ones, so a level set directly still gives matching results.
 */
using UnityEngine;

public class Item
{
    public ItemType itemType;
    public int initialPrice;
    public float priceMultiplier;
    public int initialDamage;
    public int currentLevel;
    /// <summary>
    /// The int constructor with a level sets this to initialPrice; after that only SetNextPrice
    /// changes it. The BigNumber constructors leave it at 0.
    /// </summary>
    public int currentPrice;
    public int currentDamage;
    public BigNumber initialPriceBN = new BigNumber();
    public BigNumber currentPriceBN = new BigNumber();

    public Item(ItemType _itemType, BigNumber _initialPriceBN, float _priceMultiplier)
    {
        this.itemType = _itemType;
        this.initialPriceBN = _initialPriceBN;
        this.priceMultiplier = _priceMultiplier;
    }

    public Item(ItemType _itemType, int _initialPrice, float _priceMultiplier)
    {
        this.itemType = _itemType;
        this.initialPrice = _initialPrice;
        this.priceMultiplier = _priceMultiplier;
    }

    public Item(ItemType _itemType, BigNumber _initialPriceBN, float _priceMultiplier, int _currentLevel, int _initialDamage)
    {
        this.itemType = _itemType;
        this.initialPriceBN = _initialPriceBN;
        this.priceMultiplier = _priceMultiplier;
        this.currentLevel = _currentLevel;
        this.initialDamage = _initialDamage;
        // Damage starts at the given initial value rather than the level formula, so it matches
        // SetNextDamage only at level 0, where the growth factor raised to the level is 1.
        this.currentDamage = initialDamage;
    }

    public Item(ItemType _itemType, int _initialPrice, float _priceMultiplier, int _currentLevel, int _initialDamage)
    {
        this.itemType = _itemType;
        this.initialPrice = _initialPrice;
        this.priceMultiplier = _priceMultiplier;
        this.currentLevel = _currentLevel;
        // Only this constructor sets a starting price. It equals initialPrice, which is also what
        // SetNextPrice gives at level 1.
        this.currentPrice = _initialPrice;
        this.initialDamage = _initialDamage;
        this.currentDamage = initialDamage;
    }


    /// <summary>
    /// The saved damage is taken as it is instead of being recomputed with SetNextDamage, so a
    /// stored value is kept even if it differs from the formula. The price is rebuilt from the
    /// level.
    /// </summary>
    public void LoadValuesFromPrefs(int _level, int _damage)
    {
        this.currentLevel = _level;
        this.currentDamage = _damage;
        SetNextPrice();
    }

    public void SetNextLevel()
    {
        // The level must rise before the two recalculations, because both of them read
        // currentLevel.
        currentLevel++;
        SetNextPrice();
        SetNextDamage();
    }

    public void SetNextPrice()
    {
        float mult = this.priceMultiplier;
        // Level 1 gives initialPrice itself, and each further level multiplies it once more. With
        // 100 and 1.5, level 3 gives 100 * 1.5^2 = 225. The cast drops any fraction. Below level 1
        // the price is left as it was.
        if (currentLevel >= 1) { this.currentPrice = (int)(this.initialPrice * Mathf.Pow(mult, this.currentLevel - 1)); }
    }

    public void SetNextDamage()
    {
        // Damage is initialDamage times a per-type growth rate raised to the level, rounded to an
        // int. For TAP with 10 at level 2 that is 10 * 1.05^2 = 11.025, which gives 11. BALL and
        // TENNIS share 1.06, the later types rise in small steps, and any other type leaves the
        // damage unchanged.
        switch (this.itemType)
        {
            case ItemType.TAP:
                float initDamageTap = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageTap * Mathf.Pow(1.05f, this.currentLevel));
                break;
            case ItemType.BALL:
                float initDamageBall = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageBall * Mathf.Pow(1.06f, this.currentLevel));
                break;
            case ItemType.TENNIS:
                float initDamageTennis = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageTennis * Mathf.Pow(1.06f, this.currentLevel));
                break;
            case ItemType.BASKETBALL:
                float initDamageBasketball = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageBasketball * Mathf.Pow(1.065f, this.currentLevel));
                break;
            case ItemType.FOOTBALL:
                float initDamageFootball = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageFootball * Mathf.Pow(1.07f, this.currentLevel));
                break;
            case ItemType.GOLF:
                float initDamageGolf = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageGolf * Mathf.Pow(1.0702f, this.currentLevel));
                break;
            case ItemType.VOLLEY:
                float initDamageVolley = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageVolley * Mathf.Pow(1.0704f, this.currentLevel));
                break;
            case ItemType.BEACH:
                float initDamageBeach = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageBeach * Mathf.Pow(1.0708f, this.currentLevel));
                break;
            case ItemType.BOWLING:
                float initDamageBowling = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageBowling * Mathf.Pow(1.071f, this.currentLevel));
                break;
            case ItemType.DRAGON:
                float initDamageDragon = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageDragon * Mathf.Pow(1.0712f, this.currentLevel));
                break;
            case ItemType.WOODEN:
                float initDamageWooden = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageWooden * Mathf.Pow(1.0714f, this.currentLevel));
                break;
            case ItemType.MOON:
                float initDamageMoon = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageMoon * Mathf.Pow(1.0716f, this.currentLevel));
                break;
            case ItemType.EARTH:
                float initDamageEarth = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageEarth * Mathf.Pow(1.0718f, this.currentLevel));
                break;
            case ItemType.WATERMELON:
                float initDamageWatermelon = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageWatermelon * Mathf.Pow(1.072f, this.currentLevel));
                break;
            case ItemType.VOLCANO:
                float initDamageVolcano = this.initialDamage;
                this.currentDamage = Mathf.RoundToInt(initDamageVolcano * Mathf.Pow(1.0722f, this.currentLevel));
                break;
            default:
                break;
        }
    }
}
