/*
 * Runs the ingredient scene as one chain of iTween animations. Each tween's oncomplete names the
 * next method on this object, and the public methods (pick, drop, pickSugar, plateRotate,
 * milkBottle, honeyBottle, saltin, enableBtns) are where the chain waits for player input. The
 * counters dec, inc, sugardec, sugarinc and floorCheck, with the static mainRectChechk flags and
 * the GameManager.Instance rect and eggCheck fields, carry the state of the spoon and egg stages.
 * Six spoon trips move flour and then sugar into the bowl, followed by butter, two eggs, milk,
 * honey and salt. The scene ends by showing the next button and an interstitial ad.
 */
using UnityEngine;

public class s1_Making : MonoBehaviour {
/// <summary>
/// Running negative offset for the flour1 scale; pick lowers it by 0.3 for each trip.
/// </summary>
float dec;
/// <summary>
/// Running size of the flour heap in the bowl; drop raises it by 0.3 for each trip.
/// </summary>
float inc;
/// <summary>
/// Counts spoon trips finished in checkSpoon: trips 1 to 3 are flour, trips 4 to 6 are sugar, and
/// the sixth trip ends the spoon stage.
/// </summary>
int floorCheck;
/// <summary>
/// Static flags that choose which heap drop fills, 1 for flour and 2 for sugar; checkSpoon switches
/// them after the third trip and clears both after the sixth.
/// </summary>
public static bool mainRectChechk1;
public static bool mainRectChechk2;
int spoon;
/// <summary>
/// Sugar counterparts of dec and inc, used by pickSugar and drop; only Start resets them.
/// </summary>
float sugardec;
float sugarinc;
	// Use this for initialization
	void Start () {
		dec=0;
		inc=0;
		floorCheck=0;
		spoon=0;
		sugardec=0;
		sugarinc = 0;
		// Clears GameManager state from an earlier run: the rect flags stay off until the spoon
		// arrives, and eggCheck goes back to 0 so the first showEggs call arms egg1.
		GameManager.Instance.rect1=false;
		GameManager.Instance.rect2=false;
		GameManager.Instance.rect3=false;
		mainRectChechk1=true;
		mainRectChechk2 = false;
		GameManager.Instance.eggCheck=0;
		// Runs for i = 1 and 2, keeping the buttons on egg1 and egg2 off until enableBtns turns on
		// the current one.
		for(int i=1;i<3;i++)
		{
			GameObject.Find("egg"+i).GetComponent<tk2dButton>().enabled=false;
		}
		// The bowl's oncomplete starts the chain shwOthers, spoonIn, dragSpoon, so nothing can be
		// dragged until this bounce ends.
		iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash ("x",0.0f,"y",-1.47f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","shwOthers","oncompletetarget",this.gameObject));
		GameObject.Find("letsplay").GetComponent<AudioSource>().Play();
	}
	void shwOthers()
	{
		// Bowls and items pop in 0.2 s apart; item4 has the largest delay (1.3 s, ending at 2.0
		// s), so its oncomplete calls spoonIn only after all seven are shown.
		iTween.ScaleTo(GameObject.Find("bowl1"),iTween.Hash("x",1,"y",1,"delay",0.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("bowl2"),iTween.Hash("x",1,"y",1,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("bowl3"),iTween.Hash("x",1,"y",1,"delay",0.5f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(GameObject.Find("item1"),iTween.Hash("x",1,"y",1,"delay",0.7f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item2"),iTween.Hash("x",1,"y",1,"delay",0.9f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item3"),iTween.Hash("x",1,"y",1,"delay",1.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item4"),iTween.Hash("x",1,"y",1,"delay",1.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","spoonIn","oncompletetarget",this.gameObject));
	}

	void spoonIn()
	{
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash ("x",3.07f,"y",0.75f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragSpoon","oncompletetarget",this.gameObject));
	}

	void dragSpoon()
	{
		spoon++;
		// Makes the spoon draggable and starts an endless ping-pong squash on it; the scale is
		// reset to 1 first so the pulse starts from the normal size.
		GameObject.Find("spoon").AddComponent<s1_drag>();
		GameObject.Find("spoon").transform.localScale=new Vector3(1,1,1);
		iTween.ScaleTo(GameObject.Find("spoon"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		GameManager.Instance.rect1=true;
	}

	
	public void pick()
	{
		// Each pick shrinks flour1 by another 0.3, so its scale goes 0.7, 0.4, 0.1 over the three
		// flour trips; the mat shown here is hidden again by drop.
		dec-=0.3f;
		iTween.ScaleTo(GameObject.Find("mat"),iTween.Hash("x",1,"y",1,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(GameObject.Find("flour1"),iTween.Hash("x",1+dec,"y",1+dec,"time",0.7f,"easetype",iTween.EaseType.linear));
	}

	public void drop()
	{
		inc+=0.3f;

		iTween.ScaleTo(GameObject.Find("mat"),iTween.Hash("x",0,"y",0,"time",0.7f,"easetype",iTween.EaseType.linear));
		// The third drop still fills flour, because the flags only switch in checkSpoon after it,
		// so the flour scale goes 0.3, 0.6, 0.9; both branches end in repos1, so each drop is
		// counted once.
		if(mainRectChechk1==true)
		{
		iTween.ScaleTo(GameObject.Find("flour"),iTween.Hash("x",0+inc,"y",0+inc,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","repos1","oncompletetarget",this.gameObject));
		}
		if(mainRectChechk2==true)
		{
			// Sugar scale goes 0.3, 0.6, 0.9 over trips 4 to 6.
			sugarinc+=0.3f;
			iTween.ScaleTo(GameObject.Find("sugar"),iTween.Hash("x",0+sugarinc,"y",0+sugarinc,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","repos1","oncompletetarget",this.gameObject));
		}
		
	}
	
	void repos1()
	{
		// Returns the spoon to where spoonIn placed it before checkSpoon picks the next step.
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash ("x",3.07f,"y",0.75f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","checkSpoon","oncompletetarget",this.gameObject));
	}

	void checkSpoon()
	{
		// Trips 1 and 2 take the outer else and re-arm the flour stage, trip 3 switches to sugar,
		// trips 4 and 5 keep sugar, and trip 6 (floorCheck 6 > 5) ends the spoon stage.
		floorCheck++;
		if(floorCheck>2)
		{
			GameObject.Find("arrw1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("arrw2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("arrw3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			iTween.ScaleTo(GameObject.Find("mat"),iTween.Hash("x",0,"y",0,"time",0.1f,"easetype",iTween.EaseType.linear));
			// Halts any tween still running on the flour heap before the sugar stage begins.
			iTween.Stop(GameObject.Find("flour"));
			GameManager.Instance.rect1=false;
			GameManager.Instance.rect2=false;
			GameManager.Instance.rect3=true;
			mainRectChechk1=false;
			mainRectChechk2=true;
			// dec and inc restart at 0, while the sugar stage works on sugardec and sugarinc.
			dec=0;
			inc=0;
			if( floorCheck > 5 )
			{
				// Without its drag component and collider the spoon can no longer be picked up
				// while it moves off screen.
				Destroy(GameObject.Find("spoon").GetComponent<s1_drag>());
				Destroy(GameObject.Find("spoon").GetComponent<BoxCollider>());
				
				GameObject.Find("arrw2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("arrw3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				iTween.ScaleTo(GameObject.Find("mat"),iTween.Hash("x",0,"y",0,"time",0.1f,"easetype",iTween.EaseType.linear));
				iTween.Stop(GameObject.Find("sugar"));
				GameManager.Instance.rect1=false;
				GameManager.Instance.rect2=false;
				GameManager.Instance.rect3=false;
				mainRectChechk1=false;
				mainRectChechk2=false;
				dec=0;
				inc=0;
				// The spoon's exit hands control to moveOutBowls and, through it, to the butter
				// step.
				iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash ("x",6.63f,"y",1.87f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","moveOutBowls","oncompletetarget",this.gameObject));
			}
			else
			{
				// Re-arms the spoon as dragSpoon does, but raises rect3, the flag used for the
				// sugar trips.
				GameObject.Find("spoon").AddComponent<s1_drag>();
				GameObject.Find("spoon").transform.localScale=new Vector3(1,1,1);
				iTween.Resume(GameObject.Find("spoon"));
				iTween.ScaleTo(GameObject.Find("spoon"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
				GameManager.Instance.rect3=true;
			}
		}
		else
		{
			// Flour trips 1 and 2 re-arm the spoon with rect1, as dragSpoon does.
			GameObject.Find("spoon").AddComponent<s1_drag>();
			GameObject.Find("spoon").transform.localScale=new Vector3(1,1,1);
			iTween.Resume(GameObject.Find("spoon"));
			iTween.ScaleTo(GameObject.Find("spoon"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
			GameManager.Instance.rect1=true;
		}
	}

	public void pickSugar()
	{
		// sugar1 shrinks to 0.7, 0.4 and 0.1 over trips 4 to 6, as pick does for flour1.
		sugardec-=0.3f;

		iTween.ScaleTo(GameObject.Find("mat"),iTween.Hash("x",1,"y",1,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(GameObject.Find("sugar1"),iTween.Hash("x",1+sugardec,"y",1+sugardec,"time",0.7f,"easetype",iTween.EaseType.linear));
	}

	void moveOutBowls()
	{
		// With int bounds Random.Range excludes the upper one, so this plays one of voice1 to
		// voice5; the same pair of particles and voice marks each finished step.
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("bowl2"),iTween.Hash("x",0,"y",0,"delay",0.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		// bowl3 has the later delay, so its oncomplete moves on to dragPlate; bowl1 stays until
		// showEggs removes it after the eggs.
		iTween.ScaleTo(GameObject.Find("bowl3"),iTween.Hash("x",0,"y",0,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragPlate","oncompletetarget",this.gameObject));
	}

	void dragPlate()
	{
		GameObject.Find("item1").AddComponent<s1_drag>();
		iTween.ScaleTo(GameObject.Find("item1"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
	}

	public void plateRotate()
	{
		// Tilts the plate 40 degrees over the bowl, then dropButter runs.
		iTween.RotateTo(GameObject.Find("item1"),iTween.Hash("z",40,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","dropButter","oncompletetarget", this.gameObject));
	}
	
	void dropButter()
	{
		for(int i =1;i<4;i++)
		{
			// Each butter piece is parented to the bowl so that the islocal moves below place it
			// relative to the bowl.
			GameObject.Find("butter"+i).transform.parent=GameObject.Find("bowl").transform;
		}
		iTween.MoveTo(GameObject.Find("butter1"), iTween.Hash ("x",-0.59f,"y",0.05f,"delay",0.1f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("butter2"), iTween.Hash ("x",-0.04f,"y",0.08f,"delay",0.3f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce));
		// butter3 has the largest delay, so its completion continues to reposPlate.
		iTween.MoveTo(GameObject.Find("butter3"), iTween.Hash ("x",0.48f,"y",-0.07f,"delay",0.5f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","reposPlate","oncompletetarget",this.gameObject));
	}

	void reposPlate()
	{
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("item1"),iTween.Hash("z",0,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","plateOut","oncompletetarget",this.gameObject));
	}

	void plateOut()
	{
		// The plate leaving the screen makes the first showEggs call.
		iTween.MoveTo(GameObject.Find("item1"), iTween.Hash ("x",6.46f,"y",-0.44f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","showEggs","oncompletetarget",this.gameObject));
	}

	void showEggs()
	{
		// eggCheck counts showEggs calls: call 1 arms egg1, call 2 (from anim) arms egg2, and call
		// 3 removes bowl1 and moves on to the milk.
		GameManager.Instance.eggCheck++;
		if(GameManager.Instance.eggCheck>2)
		{
			iTween.ScaleTo(GameObject.Find("bowl1"),iTween.Hash("x",0,"y",0,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragMilk","oncompletetarget",this.gameObject));
		}
		else
		{
			// Only the drag component and ScaleBtnEffect are added here; the egg's button stays
			// off until enableBtns.
			GameObject.Find("egg"+GameManager.Instance.eggCheck).AddComponent<s1_drag>();
			GameObject.Find("egg"+GameManager.Instance.eggCheck).AddComponent<ScaleBtnEffect>();
		}
	}

	public void enableBtns()
	{
		// Turns on the button of the egg eggCheck points at, so it needs showEggs to have armed
		// that egg first.
		GameObject.Find("egg"+GameManager.Instance.eggCheck).GetComponent<tk2dButton>().enabled=true;
	}
	
	/// <summary>
	/// Turns the button off at once so another press cannot restart the break; assigning
	/// AnimationCompleted with = replaces any handler already set, so anim runs when the clip ends.
	/// </summary>
	void EggBtn(int num)
	{
		GameObject.Find("eggbreak").GetComponent<AudioSource>().Play();
		GameObject.Find("egg"+num).GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("egg"+num).GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("egg"+num).GetComponent<tk2dSpriteAnimator>().AnimationCompleted=anim;
		iTween.Stop(GameObject.Find("egg"+num));
	}
	
	
	/// <summary>
	/// Hides the shell of egg{eggCheck} and grows the matching eg object; the oncomplete calls
	/// showEggs, which advances eggCheck to the next egg.
	/// </summary>
	void anim(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find("egg"+GameManager.Instance.eggCheck).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.ScaleTo(GameObject.Find("eg"+GameManager.Instance.eggCheck),iTween.Hash("x",1,"y",1,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","showEggs","oncompletetarget",this.gameObject));
	}

	void dragMilk()
	{
		GameObject.Find("item2").AddComponent<s1_drag>();
		iTween.ScaleTo(GameObject.Find("item2"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
	}

	public void milkBottle()
	{
		// Tips the bottle to -91 degrees; the pour then runs in two 1.5 s phases, milklayer
		// growing first and then milk filling while milklayer animates.
		iTween.RotateTo(GameObject.Find("item2"),iTween.Hash("z",-91,"delay",0.2f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","pourMilk","oncompletetarget", this.gameObject));
	}

	void pourMilk()
	{
		iTween.ScaleTo(GameObject.Find("milklayer"),iTween.Hash("x",1,"y",1,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete","pourIt","oncompletetarget",this.gameObject));
	}

	void pourIt()
	{
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		GameObject.Find("milklayer").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.ScaleTo(GameObject.Find("milk"),iTween.Hash("x",1,"y",1,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete","stopMilk","oncompletetarget",this.gameObject));
	}

	void stopMilk()
	{
		// Stops and hides the stream before the bottle turns upright again.
		GameObject.Find("milklayer").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("milklayer").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("item2"),iTween.Hash("z",0,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","moveOut","oncompletetarget", this.gameObject));
	}

	void moveOut()
	{
		// The bottle leaves to the left, and its completion makes the honey jar draggable.
		iTween.MoveTo(GameObject.Find("item2"), iTween.Hash ("x",-6.42f,"y",0.25f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","dragHoney","oncompletetarget",this.gameObject));
	}

	void dragHoney()
	{
		GameObject.Find("item3").AddComponent<s1_drag>();
		iTween.ScaleTo(GameObject.Find("item3"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
	}

	public void honeyBottle()
	{
		// Honey follows the milk pattern with a single 1.5 s phase, in which honeylayer grows and
		// is then hidden as the jar turns back.
		iTween.RotateTo(GameObject.Find("item3"),iTween.Hash("z",-91,"delay",0.2f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","pourHoney2","oncompletetarget", this.gameObject));
	}

	void pourHoney2()
	{
		iTween.ScaleTo(GameObject.Find("honeylayer"),iTween.Hash("x",1,"y",1,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete","pourHoney","oncompletetarget",this.gameObject));
	}

	void pourHoney()
	{
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		GameObject.Find("honeylayer").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("item3"),iTween.Hash("z",0,"delay",0.2f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","moveHoney","oncompletetarget", this.gameObject));
	}

	void moveHoney()
	{
		iTween.MoveTo(GameObject.Find("item3"), iTween.Hash ("x",-6.42f,"y",0.25f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","dragSalt","oncompletetarget",this.gameObject));
	}

	void dragSalt()
	{
		GameObject.Find("item4").AddComponent<s1_drag>();
		iTween.ScaleTo(GameObject.Find("item4"),iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
	}

	public void saltin()
	{	
		// Tips the shaker to -160 degrees before shaking it.
		iTween.RotateTo(GameObject.Find("item4"),iTween.Hash("z",-160,"delay",0.2f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","punchSalt","oncompletetarget", this.gameObject));
	}

	void punchSalt()
	{
		// The looping punch keeps shaking the shaker until saltOut, which Invoke calls after 2 s
		// of sound and particles.
		iTween.PunchPosition(GameObject.Find("item4"),iTween.Hash("y", -1.91f,"time",0.3f,"looptype",iTween.LoopType.loop));
		GameObject.Find("saltsound").GetComponent<AudioSource>().Play();
		GameObject.Find("salty").GetComponent<ParticleSystem>().Play();
		Invoke("saltOut",2f);
	}

	void saltOut()
	{
		// Stop removes every tween on item4 and so ends the looping punch; it must come before
		// RotateTo, or it would also cancel the turn back and its ingrDone callback.
		iTween.Stop(GameObject.Find("item4"));
		iTween.RotateTo(GameObject.Find("item4"),iTween.Hash("z",0,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","ingrDone","oncompletetarget", this.gameObject));
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		GameObject.Find("saltsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("salty").GetComponent<ParticleSystem>().Stop();
	}

	void ingrDone()
	{
		iTween.MoveTo(GameObject.Find("item4"), iTween.Hash ("x",-6.42f,"y",0.25f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","shwnext","oncompletetarget",this.gameObject));
	}

	void shwnext()
	{
		// Last link of the chain: the next button slides in, the final effects play and an
		// interstitial is shown.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash ("x",3.84f,"y",0.25f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		showad();
	}

	void next()
	{
		// LoadLevel by index depends on the scene order in the build settings.
		Application.LoadLevel(2);
	}

	public void showad()
	{
		TsAdsManager.ShowAdmobInterstitial();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
