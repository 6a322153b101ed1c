/*
 * Each test loads a level by index, drives it through the Play helpers, and then checks scene
 * objects by name: scales, parents, positions, sprite alpha, shown sprite names, sounds, and text
 * written to output. Each level's next button must load the following index, so the levels chain
 * from 1 to 6. The toppings picked in level 5 are kept in GameManager.Instance and are shown again
 * after next. Within level 1 the steps must run in order: spoon, butter, then the eggs.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job: each level built by the example's code and played through touches and drags.
/// </summary>
public class LevelTests : GameTest
{
	[Fact]
	public void SpoonTripsFillTheBowlWithFlourThenSugarAndTheSpoonLeaves()
	{
		Levels.Load(1);
		// Six trips: the first three grow flour by 0.3 each and the last three grow sugar, so trip
		// 4 expects flour 0.9 and sugar 0.3.
		for (int trip = 1; trip <= 6; trip++)
		{
			Play.SpoonTrip(trip);
			// On trips 1 to 5 the spoon gets its drag back for the next trip, and on trip 6 the
			// drag goes to item1 instead.
			Play.Until(() => Find(trip < 6 ? "spoon" : "item1").GetComponent<s1_drag>() != null);
			Assert.Equal(0.3f * System.Math.Min(trip, 3), Find("flour").transform.localScale.x, 4);
			Assert.Equal(0.3f * System.Math.Max(trip - 3, 0), Find("sugar").transform.localScale.y, 4);
		}
		// After the last trip the spoon keeps no drag, and the next line checks where it ends up.
		Assert.Null(Find("spoon").GetComponent<s1_drag>());
		At(6.63f, 1.87f, Find("spoon").transform.position);
	}

	[Fact]
	public void ButterPlateTipsItsButtersIntoTheBowlAndTheFirstEggIsOffered()
	{
		Levels.Load(1);
		Play.Spoon();
		Play.Butter();
		Play.Until(() => Find("egg1").GetComponent<s1_drag>() != null);
		Transform bowl = Find("bowl").transform;
		// The butters end up parented to the bowl, so the positions below are local to the bowl.
		Assert.All(new[] { "butter1", "butter2", "butter3" }, butter => Assert.Same(bowl, Find(butter).transform.parent));
		At(-0.59f, 0.05f, Find("butter1").transform.localPosition);
		At(0.48f, -0.07f, Find("butter3").transform.localPosition);
		At(6.46f, -0.44f, Find("item1").transform.position);
	}

	[Fact]
	public void EachEggCracksIntoTheBowlThenTheMilkIsOffered()
	{
		Levels.Load(1);
		Play.Spoon();
		Play.Butter();
		for (int egg = 1; egg <= 2; egg++)
		{
			Play.Egg(egg);
			// An egg is done once its "eg" object reaches full scale, and by then the egg sprite
			// must be fully transparent.
			Play.Until(() => Find("eg" + egg).transform.localScale.x == 1);
			Assert.Equal(0, Sprite("egg" + egg).color.a);
		}
		Play.Until(() => Find("item2").GetComponent<s1_drag>() != null);
		Assert.Equal(0, Find("bowl1").transform.localScale.x);
	}

	[Fact]
	public void MilkHoneyAndSaltGoInThenNextLoadsLevel2()
	{
		Levels.Load(1);
		Play.Level1();
		Assert.Equal(1, Find("milk").transform.localScale.x);
		Assert.Equal(0, Sprite("milklayer").color.a);
		Assert.Equal(0, Sprite("honeylayer").color.a);
		Assert.False(Find("salty").GetComponent<ParticleSystem>().isPlaying);
		// The salt particles are checked through the text logged to output, not only through the
		// particle system state.
		Assert.Contains("particles: salty", output.ToString());
		At(-6.42f, 0.25f, Find("item4").transform.position);
		Play.Tap("next");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MixerStartsOnTheButtonAndStopsOnItAgainThenNextLoadsLevel3()
	{
		Levels.Load(2);
		// The bowl is dragged onto the machine first, and the later check shows the bowl
		// reparented under it.
		Play.Drag<s2_drag>("bowl", new Vector3(0.5f, -1));
		Play.Tap("btn");
		Assert.True(Playing("mixersound"));
		Assert.Equal("on", Shows("btn"));
		Assert.Same(Find("machine").transform, Find("bowl").transform.parent);
		// Time is taken after the first tap, so the second tap is asserted to return only once at
		// least three seconds of game time have passed.
		float pressed = Time.time;
		Play.Tap("btn");
		Assert.True(Time.time - pressed >= 3);
		Assert.False(Playing("mixersound"));
		Assert.Equal("off", Shows("btn"));
		Play.Tap("next");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BatterDrainsWhileTheCakeRisesThenNextLoadsLevel4()
	{
		Levels.Load(3);
		Play.Level3();
		// A tiled height at or below zero means the batter has fully drained.
		Assert.True(Find("mix").GetComponent<tk2dTiledSprite>().dimensions.y <= 0);
		Assert.Equal(1, Find("cake").transform.localScale.y);
		Assert.False(Find("liq").GetComponent<ParticleSystem>().isPlaying);
		Play.Tap("next");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void OvenBakesTheCakeAndShowsTheUnityAdThenNextLoadsLevel5()
	{
		Levels.Load(4);
		Play.Level4();
		Assert.True(Sprite("baked").color.a >= 1);
		Assert.False(Playing("clocksound"));
		Assert.Contains("ad: Unity Ads video", output.ToString());
		Play.Tap("next");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ToppingsBringTheNextButtonAndTheChoicesAreKept()
	{
		Levels.Load(5);
		Play.Level5();
		// The toppings are read from GameManager.Instance, and the packing test checks that level
		// 6 shows these same choices.
		Assert.Equal(2, GameManager.Instance.dryFruit);
		Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { GameManager.Instance.sprinkle1, GameManager.Instance.sprinkle2, GameManager.Instance.sprinkle3, GameManager.Instance.sprinkle4 });
		Assert.Equal("dry_fruit2", Shows("dry"));
		Assert.Equal(1, Sprite("cream").color.a);
		for (int sprinkle = 1; sprinkle <= 4; sprinkle++)
			Assert.Equal("sprinkle_" + sprinkle, Shows("sprinkle" + sprinkle));
		Assert.Equal(1, Find("chocolate").transform.localScale.x);
	}

	[Fact]
	public void PackingShowsTheFruitChosenAndClosesTheBoxWithTheChartboostAd()
	{
		Levels.Load(5);
		Play.Level5();
		Play.Tap("next");
		Assert.Equal("dry_fruit2", Shows("dry"));
		for (int sprinkle = 1; sprinkle <= 4; sprinkle++)
			Assert.Equal("sprinkle_" + sprinkle, Shows("sprinkle" + sprinkle));
		Play.Level6();
		Assert.Same(Find("box").transform, Find("plate").transform.parent);
		Assert.Equal(0, Find("cap").transform.eulerAngles.z);
		Assert.True(Play.Offered("home") && Play.Offered("rate"));
		Assert.Contains("ad: Chartboost interstitial", output.ToString());
	}

	[Fact]
	public void EndButtonsRateReplayAndGoHome()
	{
		Levels.Load(2);
		Play.Level2();
		Levels.Load(6);
		Play.Level6();
		Play.Tap("rate");
		// The rate button logs the store URL taken from TsAdsManager.storeUrl.
		Assert.Contains("url opened: " + TsAdsManager.storeUrl, output.ToString());
		Play.Tap("replay");
		Assert.Equal(1, Application.loadedLevel);
		Play.Level1();
		// The Google Mobile Ads line is checked only after replay has sent play through level 1
		// again.
		Assert.Contains("ad: Google Mobile Ads interstitial", output.ToString());
		Levels.Load(6);
		Play.Level6();
		Play.Tap("home");
		Assert.Equal(0, Application.loadedLevel);
	}
}
