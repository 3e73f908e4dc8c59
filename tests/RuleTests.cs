using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests : SceneTest
{
	[Theory]
	[InlineData(1500000000, 2, 600000000, true, 1, 100000000)]   // a billion or more: whole golden coins, then the rest
	[InlineData(1500000000, 2, 100000000, true, 0, 600000000)]   // too few coins for the rest: one more golden coin is broken
	[InlineData(1500000000, 1, 100000000, false, 1, 100000000)]
	[InlineData(11, 1, 5, true, 0, 999999994)]                   // a golden coin in hand pays and gives back the change
	[InlineData(11, 0, 11, true, 0, 0)]
	[InlineData(11, 0, 10, false, 0, 10)]                         // too little leaves the balances alone
	public void PurchaseChecks(int price, int golden, int coins, bool bought, int goldenAfter, int coinsAfter)
	{
		Game_Controller.GOLDENCOINS = golden;
		Game_Controller.COINS = coins;
		Assert.Equal(bought, Game_Controller.CheckIfEnoughMoneyToPurchaseBis(price));
		Assert.Equal((golden, coins), (Game_Controller.GOLDENCOINS, Game_Controller.COINS));
		Assert.Equal(bought, Game_Controller.CheckIfEnoughMoneyToPurchase(price));
		Assert.Equal((goldenAfter, coinsAfter), (Game_Controller.GOLDENCOINS, Game_Controller.COINS));
	}

	[Fact]
	public void ItemPriceAndDamageFormulas()
	{
		var tennis = new Item(ItemType.TENNIS, 100, 1.15f, 0, 32);
		tennis.SetNextPrice();
		Assert.Equal(100, tennis.currentPrice);   // level 0 keeps its price
		tennis.SetNextLevel();
		Assert.Equal((100, 34), (tennis.currentPrice, tennis.currentDamage));
		tennis.LoadValuesFromPrefs(3, 77);
		Assert.Equal((132, 77), (tennis.currentPrice, tennis.currentDamage));   // the saved damage is kept

		var tap = new Item(ItemType.TAP, 11, 1.055f, 13, 1);
		tap.SetNextLevel();
		Assert.Equal(2, tap.currentDamage);
		var cheetah = new Item(ItemType.CHEETAH, 10, 2f, 1, 5);
		cheetah.SetNextLevel();
		Assert.Equal((20, 5), (cheetah.currentPrice, cheetah.currentDamage));   // no rate: the damage stays
	}

	[Theory]
	[InlineData(1, "7", "35")]
	[InlineData(2, "10", "50")]
	[InlineData(4, "22", "110")]   // 22.5 rounds to even in both
	[InlineData(14, "1.3k", "6485")]
	[InlineData(36, "9.71m", "48536990")]
	[InlineData(60, "2b", "1E+10")]   // past int.MaxValue: held at two billion a circle
	[InlineData(200, "2b", "1E+10")]
	public void CirclesStartAtTheLevelsNumberAndTheSliderFitsThem(int level, string number, string sliderMax)
	{
		Relaunch(("LEVEL", level));
		Assert.All(Enumerable.Range(0, Circles.childCount), i => Assert.StartsWith(number + " ", Screen("circle " + i)));
		Assert.Equal("LVL " + level + ", slider 0/" + sliderMax, Screen("level"));
	}

	[Theory]
	[InlineData(1000, "1000")]
	[InlineData(1001, "1k")]
	[InlineData(1000000, "1000k")]
	[InlineData(2345678, "2.35m")]
	[InlineData(2000000000, "2b")]
	public void UpgradeTextsShortenPastEachThousand(int damage, string text)
	{
		Relaunch(("TAPLEVEL", 1), ("TAPDAMAGE", damage));
		Assert.StartsWith("LVL 1, damage " + text + ",", Screen("Tap"));
	}

	[Fact]
	public void NewCirclesAreSpacedInsideTheBounds()
	{
		Relaunch(("LEVEL", 2));
		Vector2[] at = Enumerable.Range(0, Circles.childCount).Select(i => (Vector2)Circles.GetChild(i).position).ToArray();
		Assert.All(at, p => Assert.True(p.x >= -2.5f && p.x <= 2.5f && p.y >= -3.5f && p.y <= 3.5f));
		Assert.All(at, p => Assert.All(at.Where(q => !q.Equals(p)), q => Assert.True(Vector2.Distance(p, q) > 1.2f)));

		// Spaced wider, a candidate often misses: each kept one is still clear of all the others.
		Tap_Circle_Manager spawner = Manager<Tap_Circle_Manager>();
		spawner.initialAmountOfTapCircles = 3;
		spawner.maxDistanceBetweenTapCircles = 3;
		for (int level = 0; level < 20; level++)
		{
			Manager<Level_Manager>().SetLevel();
			at = Enumerable.Range(Circles.childCount - 3, 3).Select(i => (Vector2)Circles.GetChild(i).position).ToArray();
			Assert.All(at, p => Assert.All(at.Where(q => !q.Equals(p)), q => Assert.True(Vector2.Distance(p, q) > 3)));
		}
	}
}
