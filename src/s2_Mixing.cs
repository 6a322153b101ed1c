/*
 * Runs the mixing scene: the bowl bounces in and becomes draggable, mixing closes the mixer top,
 * and the button then starts and stops the machine before the next button appears. Control passes
 * through iTween oncomplete callbacks, Invoke and the method name set on the button's TouchDown,
 * and next loads build index 3.
 */
using UnityEngine;

public class s2_Mixing : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash ("x",-2.6f,"y",-1.67f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragBowl","oncompletetarget",this.gameObject));
		// Prepares an AdMob interstitial while the bowl animates in.
		TsAdsManager.InitializeAdmobInterstitial();
	}

	void dragBowl()
	{
		GameObject.Find("bowl").AddComponent<s2_drag>();
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	public void mixing()
	{
		iTween.RotateTo(GameObject.Find("top"),iTween.Hash("z",0,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","pressBtn","oncompletetarget", this.gameObject));
	}
	void pressBtn()
	{
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("arrw2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		// Parenting the bowl to the machine makes it follow the machine's shake during mixing.
		GameObject.Find("bowl").transform.parent=GameObject.Find("machine").transform;
	}

	void Btn()
	{
		GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("arrw2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				 // Sets the sprite to on and points TouchDown at stopMixer, so the same button
				 // later ends the mixing.
				 GameObject.Find("btn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("on"));
				 GameObject.Find("mix").GetComponent<tk2dSpriteAnimator>().Play();
				 GameObject.Find("btn").GetComponent<tk2dButton>().TouchDown="stopMixer";
				iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.02f,"y",0.02f,"time",0.7f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				// The button stays off for 3 s, so the machine shakes at least that long before
				// stop lets the player end it.
				Invoke("stop",3);

	}

	void stop()
	{
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("arrw2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	void stopMixer()
	{
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("arrw2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("btn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("off"));
		GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		GameObject.Find("mix").GetComponent<tk2dSpriteAnimator>().Stop();
		// Ends the looping shake; the bowl, parented to the machine, stops with it.
		iTween.Stop(GameObject.Find("machine"));
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash ("x",3.84f,"y",0.25f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
	}

	void next()
	{
		Application.LoadLevel(3);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
