using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the levels rest on: drops, locked buttons, the sixth level's gate and the
/// interstitial's order.
/// </summary>
public class RuleTests : GameTest
{
	static readonly Vector3 Outside = new Vector3(-4.5f, 2.5f);

	// The object is offered, let go outside its drop area, and still offered where it was.
	static void Missed<T>(string name, params Vector3[] path) where T : MonoBehaviour
	{
		Play.Until(() => Find(name).GetComponent<T>() != null);
		Vector3 home = Find(name).transform.position;
		Play.Drag<T>(name, path);
		for (int frame = 0; frame < 100; frame++)
			Play.Frame();
		Assert.NotNull(Find(name).GetComponent<T>());
		At(home.x, home.y, Find(name).transform.position);
	}

	[Fact]
	public void ReleaseOutsideADropAreaPutsTheObjectBack()
	{
		Levels.Load(1);
		Missed<s1_drag>("spoon", Outside);
		// The bowl takes the spoon only after a pick.
		Missed<s1_drag>("spoon", Play.IntoBowl);
		Assert.Equal(0, Find("flour").transform.localScale.x);
		Levels.Load(2);
		Sprite("mix").SortingOrder = 1;
		Sprite("rim").SortingOrder = 2;
		Missed<s2_drag>("bowl", Outside);
		Assert.False(Find("btn").GetComponent<tk2dButton>().enabled);
		// The bowl's layers get back their own orders.
		Assert.Equal(1, Sprite("mix").SortingOrder);
		Assert.Equal(2, Sprite("rim").SortingOrder);
		Levels.Load(3);
		Missed<s3_drag>("bowl", Outside);
		Levels.Load(4);
		Play.Tap("door");
		Missed<s4_drag>("pan", Outside);
		Levels.Load(6);
		Missed<s6_drag>("plate", Outside);
		Assert.Equal(0, Find("cap").transform.eulerAngles.z);
	}

	[Fact]
	public void TouchOnADisabledButtonDoesNothing()
	{
		Levels.Load(1);
		Play.Spoon();
		Play.Butter();
		Play.Until(() => Find("egg1").GetComponent<s1_drag>() != null);
		Play.Touch("egg1");
		Assert.False(Playing("eggbreak"));

		Levels.Load(2);
		Play.Drag<s2_drag>("bowl", new Vector3(0.5f, -1));
		Play.Tap("btn");
		Play.Touch("btn");
		Assert.True(Playing("mixersound"));

		Levels.Load(5);
		Play.Touch("btn1");
		Assert.Equal(0, Sprite("cream").color.a);
		Play.Tap("bar");
		Play.Tap("toping1");
		Play.Until(() => Play.Offered("btn1"));
		Play.Touch("btn6");
		Assert.Equal(0, Sprite("sprinkle1").color.a);
	}

	[Fact]
	public void Level5KeepsNextAwayWhileAChoiceIsMissing()
	{
		Levels.Load(5);
		Play.Tap("bar");
		Play.Tap("toping1");
		Play.Tap("btn1");
		Play.Tap("btn2");
		Play.Tap("toping2");
		for (int sprinkle = 6; sprinkle <= 8; sprinkle++)
			Play.Tap("btn" + sprinkle);
		for (int frame = 0; frame < 200; frame++)
			Play.Frame();
		Assert.False(Play.Offered("next"));
		Play.Tap("btn9");
		Play.Until(() => Play.Offered("next"));
	}

	[Fact]
	public void Level1EndShowsNoInterstitialBeforeLevel2PreparesOne()
	{
		// An interstitial that an earlier test had level 2 prepare shows at the first end.
		Levels.Load(1);
		Play.Level1();
		output.GetStringBuilder().Clear();
		Levels.Load(1);
		Play.Level1();
		Assert.DoesNotContain("interstitial", output.ToString());
	}
}
