/*
 * A tappable circle holds a number, sized from the current level, that taps and colliding tagged
 * objects count down. The amount removed is paid into the global coin total and the level progress
 * value. OnMouseDown and OnCollisionEnter2D both subtract the relevant upgrade damage, refresh the
 * label, restart the Bump scale animation and call CheckIfDestroy. Once the number reaches zero or
 * below, CheckIfDestroy hides the circle, plays its explosion and destroys it half a second later.
 * Every frame, Update recolours the sprite from the share of the starting number that is left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tap_Circle : MonoBehaviour
{
    [Header("Text Management")]
    private int initialNumber;
    [HideInInspector]
    public TextMesh thisTextMesh;
    /// <summary>
    /// Amount still to remove. It starts at initialNumber and can drop below zero on the hit that
    /// finishes the circle.
    /// </summary>
    private int number;

    [Header("Color Management")]
    private SpriteRenderer thisSpriteRenderer;
    /// <summary>
    /// The fixed starting amount, used as the full mark when the colour is worked out.
    /// </summary>
    private int maxNumber;

    [Header("Bump Management")]
    private Vector3 initialScale;
    /// <summary>
    /// Growth factor per level used by SetInitialNumber.
    /// </summary>
    private float coef = 1.5f;

    void Start()
    {
        // Bump snaps the circle to this scale at its start and end, whatever scale the prefab had.
        initialScale = Vector3.one * .8f;
        thisSpriteRenderer = this.GetComponent<SpriteRenderer>();
        // This must run before number is copied below, since it sets both initialNumber and
        // maxNumber.
        SetInitialNumber();
        thisTextMesh = this.transform.GetChild(0).GetComponent<TextMesh>();
        number = initialNumber;
        SetTextMeshText();

    }

    void Update()
    {
        // Recolouring every frame keeps the colour in step with number, whichever handler changed
        // it.
        SetTapCircleColor();
    }

    private void SetTextMeshText()
    {
        // The value is taken as a float so the divisions below keep their fractions. Each check
        // overwrites the text of the one before, so the largest unit reached wins: 999 shows as
        // 999, 1500 as 1.5k and 2,500,000 as 2.5m.
        float n = number;
        if (n / 1000 < 1)
        {
            // Below 1000 the whole number is shown as it is.
            thisTextMesh.text = n + string.Empty;
        }
        if (n / 1000 >= 1)
        {
            thisTextMesh.text = (n / 1000).ToString("#.##") + "k";
        }
        if (n / 1000000 >= 1)
        {
            thisTextMesh.text = (n / 1000000).ToString("#.##") + "m";
        }
        if (n / 1000000000 >= 1)
        {
            thisTextMesh.text = (n / 1000000000).ToString("#.##") + "b";
        }
        if (n / 1000000000000 > 1)
        {
            thisTextMesh.text = (n / 1000000000).ToString("#.##") + "T";
        }

    }

    /// <summary>
    /// Level 1 gives 7 and level 2 gives 10. From level 3 the value is 10 * 1.5^(LEVEL - 2), so
    /// level 3 gives 15 and level 4 gives 22.5, rounded to 22. From level 50, where it would pass
    /// int.MaxValue, it is held at 2,000,000,000, so the int cannot overflow.
    /// </summary>
    private void SetInitialNumber()
    {
        if (Level_Manager.LEVEL == 1)
        {
            initialNumber = 7;
        }
        else if (Level_Manager.LEVEL == 2)
        {
            initialNumber = 10;
        }
        else if (Level_Manager.LEVEL >= 200)
        {
            initialNumber = 2000000000;
        }
        else
        {
            initialNumber = Mathf.RoundToInt(Mathf.Min(10 * Mathf.Pow(coef, Level_Manager.LEVEL - 2), 2000000000));
        }
        // maxNumber keeps this starting value while number falls, so SetTapCircleColor can measure
        // what share is left.
        maxNumber = initialNumber;
    }


    private void OnMouseDown()
    {

        // The audio manager is looked up by tag on each tap, so when no object has that tag the
        // tap makes no sound.
        if (GameObject.FindGameObjectWithTag("AudioManager") != null)
        {
            GameObject.FindGameObjectWithTag("AudioManager").GetComponent<Audio_Manager>().PlayTapSound();

        }

        // One tap removes the tap upgrade's current damage, or ten times that while the ten-tap
        // booster is on.
        int tapSaving = Upgrades_Manager.Tap.currentDamage;
        if (Boosters_Manager.tenTapActive)
        {
            tapSaving *= 10;
        }
        // Coins and progress are capped at what is left. With 25 left and a damage of 10, the tap
        // pays 10; with 5 left it pays only 5. Coins are doubled while double revenue is on. Taps
        // always pay the full amount, unlike collisions, which pay half without the booster.
        if (number > tapSaving)
        {
            if (Boosters_Manager.doubleRevenueActive)
            {
                Game_Controller.COLLECTABLE_COINS += tapSaving * 2;
            }
            else
            {
                Game_Controller.COLLECTABLE_COINS += tapSaving;
            }
            Level_Manager.realSliderValue += tapSaving;
        }
        else
        {
            if (Boosters_Manager.doubleRevenueActive)
            {
                Game_Controller.COLLECTABLE_COINS += number * 2;
            }
            else
            {
                Game_Controller.COLLECTABLE_COINS += number;
            }
            Level_Manager.realSliderValue += number;
        }

        // The full damage is subtracted even when it is more than what was left, so number can go
        // negative. CheckIfDestroy treats any value at or below zero as finished.
        number -= tapSaving;

        if (thisTextMesh != null)
        {
            SetTextMeshText();
        }
        // The tap effect is the ParticleSystem on the circle itself, separate from the explosion
        // on the second child.
        this.transform.GetComponent<ParticleSystem>().Play();

        StopCoroutine("Bump");
        StartCoroutine("Bump");

        // Checked last, so the label and effects above still update on the finishing hit before
        // the label is cleared.
        CheckIfDestroy();

    }

    void CheckIfDestroy()
    {
        // Nothing happens until the count reaches zero or below.
        if (number <= 0)
        {
            if (GameObject.FindGameObjectWithTag("AudioManager") != null)
            {
                GameObject.FindGameObjectWithTag("AudioManager").GetComponent<Audio_Manager>().PlayTapCircleExplodedSound();

            }
            this.GetComponent<ParticleSystem>().Stop();
            // Hiding the sprite and turning off the collider stop further taps and collisions from
            // counting during the half second before the object is gone.
            this.GetComponent<SpriteRenderer>().enabled = false;
            this.GetComponent<CircleCollider2D>().enabled = false;
            // The explosion particles are on the second child, after the TextMesh.
            this.transform.GetChild(1).GetComponent<ParticleSystem>().Play();
            if (thisTextMesh != null)
            {
                thisTextMesh.text = string.Empty;
            }
            // The delay lets the explosion particles play. Until then the object still exists as a
            // child of its parent.
            Destroy(this.gameObject, .5f);

        }
    }

    /// <summary>
    /// Every collision restarts the bump. Only the fourteen listed tags change the number, each
    /// using its own upgrade's current damage, and any other tag leaves the number and the totals
    /// untouched.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        StopCoroutine("Bump");
        StartCoroutine("Bump");
        float collCoins = 0;
        // totalNumber keeps the amount left before this hit. It is a float so that halving it
        // keeps the fraction for CeilToInt.
        float totalNumber = number;
        if (collision.transform.tag == "Ball")
        {
            collCoins = Upgrades_Manager.Ball.currentDamage;
            // Collisions pay half the damage in coins, rounded up, or the full damage while double
            // revenue is on. A damage of 7 with 20 left pays 4 coins, or 7 with the booster. When
            // the damage reaches or passes what is left, only the remainder is paid, so 5 left
            // pays 3, or 5 with the booster.
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                // Level progress gets the full amount removed, unaffected by the halving or the
                // booster.
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            // collCoins came from an int damage, so the cast loses nothing. As with taps, number
            // can go below zero here.
            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Basketball")
        {
            // Same rules as the Ball branch, using the Basketball upgrade's damage; the branches
            // below repeat them for their own tags.
            collCoins = Upgrades_Manager.Basketball.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Tennis")
        {
            collCoins = Upgrades_Manager.Tennis.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Football")
        {
            collCoins = Upgrades_Manager.Football.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Golf")
        {
            collCoins = Upgrades_Manager.Golf.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Volley")
        {
            collCoins = Upgrades_Manager.Volley.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Beach")
        {
            collCoins = Upgrades_Manager.Beach.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Bowling")
        {
            collCoins = Upgrades_Manager.Bowling.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Dragon")
        {
            collCoins = Upgrades_Manager.Dragon.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Wooden")
        {
            collCoins = Upgrades_Manager.Wooden.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Moon")
        {
            collCoins = Upgrades_Manager.Moon.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Earth")
        {
            collCoins = Upgrades_Manager.Earth.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Watermelon")
        {
            collCoins = Upgrades_Manager.Watermelon.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        else if (collision.transform.tag == "Volcano")
        {
            collCoins = Upgrades_Manager.Volcano.currentDamage;
            if (number > collCoins)
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)collCoins;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(collCoins / 2);
                }
                Level_Manager.realSliderValue += collCoins;
            }
            else
            {
                if (Boosters_Manager.doubleRevenueActive)
                {
                    Game_Controller.COLLECTABLE_COINS += (int)totalNumber;
                }
                else
                {
                    Game_Controller.COLLECTABLE_COINS += Mathf.CeilToInt(totalNumber / 2);
                }
                Level_Manager.realSliderValue += number;
            }

            number -= (int)collCoins;
        }

        // This runs for every collision, including ones with other tags, so the label is refreshed
        // and CheckIfDestroy is tested even when nothing was subtracted.
        if (thisTextMesh != null)
        {
            SetTextMeshText();
        }

        CheckIfDestroy();

    }

    /// <summary>
    /// Grows the x and y scale from 0.8 toward 0.9 in five 0.02 steps, 0.01 s apart, then shrinks
    /// back the same way. Each tap or hit stops the bump still running and restarts from the rest
    /// scale, so hits that overlap cannot make the circle grow step by step or leave two bumps
    /// cancelling each other.
    /// </summary>
    IEnumerator Bump()
    {
        this.transform.localScale = initialScale;
        float maxX = .9f;
        float steps = 5;

        // Only x is tested. y moves by the same step, and z is left as it is.
        while (this.transform.localScale.x < maxX)
        {
            Vector3 scale = this.transform.localScale;
            // (0.9 - 0.8) / 5 gives 0.02 per step on each axis.
            scale.x += (maxX - initialScale.x) / steps;
            scale.y += (maxX - initialScale.y) / steps;
            this.transform.localScale = scale;
            yield return new WaitForSeconds(.01f);
        }

        while (this.transform.localScale.x > initialScale.x)
        {
            Vector3 scale = this.transform.localScale;
            scale.x -= (maxX - initialScale.x) / steps;
            scale.y -= (maxX - initialScale.y) / steps;
            this.transform.localScale = scale;
            yield return new WaitForSeconds(.01f);
        }

        // Snaps back to exactly the rest scale, since repeated float steps may not land on 0.8.
        this.transform.localScale = initialScale;

        yield return null;
    }

    private void SetTapCircleColor()
    {
        // div splits the starting amount into thirds. Float division keeps the fractions in the
        // ratios below.
        float currentNumber = number, totalNumber = maxNumber, div = totalNumber / 3;
        Color col = new Color32(255, 0, 0, 255);
        // The top third goes from red to yellow. Green = 765 * (1 - share left) rises from 0 at
        // full to 255 at two thirds.
        if (currentNumber >= div * 2)
        {
            col = new Color32(255, (byte)(765 * (1 - currentNumber / totalNumber)), 0, 255);
        }

        // The middle third goes from yellow to green as red falls. With 30 at the start and 15
        // left, div is 10 and red is 255 * (15 / 10 - 1) = 127.
        if (currentNumber < div * 2 && currentNumber >= div)
        {
            col = new Color32((byte)(255 * (currentNumber / div - 1)), 255, 0, 255);
        }

        // The bottom third goes from green to cyan, as blue rises toward 255 when the count
        // reaches zero.
        if (currentNumber < div)
        {
            col = new Color32(0, 255, (byte)(255 * (1 - currentNumber / div)), 255);

        }
        thisSpriteRenderer.color = col;
    }
}
