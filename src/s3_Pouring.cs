/*
 * Runs the pouring scene: the bowl bounces in and becomes draggable, pouring tips it, and a
 * coroutine drains the batter sprite while the cake rises. After the drain the bowl turns upright,
 * leaves, and the next button appears; next loads build index 4.
 */
using UnityEngine;
using System.Collections;

public class s3_Pouring : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash ("x",2.87f,"y",-1.67f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragBowl","oncompletetarget",this.gameObject));
		// Starts the batter at its full height of 168, which dec counts down to 0.
		GameObject.Find("mix").GetComponent<tk2dTiledSprite>().dimensions=new Vector2(231,168);
	}
	
	void dragBowl()
	{
		GameObject.Find("bowl").AddComponent<s3_drag>();
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	
	public void pouring()
	{
		iTween.RotateTo(GameObject.Find("bowl"),iTween.Hash("z",78.7f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","showCake","oncompletetarget", this.gameObject));
	}
	
	void showCake()
	{
		// The coroutine runs alongside the cake tween, which ends 2.8 s after this call whatever
		// the batter's progress.
		StartCoroutine(dec());
		GameObject.Find("liq").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("cake"),iTween.Hash("y",1,"delay",0.3f,"time",2.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
	}

	IEnumerator dec()
	{
		yield return new WaitForSeconds(0.5f);
		// The height drops 2.5 per step, so 168 runs out after 68 steps and ends at 0. The pauses
		// are at least 0.01 s but depend on the frame rate, so they take about one frame each.
		while(GameObject.Find("mix").GetComponent<tk2dTiledSprite>().dimensions.y>0)
		{
		// After 67 steps 0.5 is left, so Mathf.Max holds the last step at 0 instead of -2.
		GameObject.Find("mix").GetComponent<tk2dTiledSprite>().dimensions=new Vector2(231,Mathf.Max(0,GameObject.Find("mix").GetComponent<tk2dTiledSprite>().dimensions.y-2.5f));
			yield return new WaitForSeconds(0.01f);
		}
		// Only once the batter is gone do the particles stop and the bowl tip back, which leads on
		// to bowlOut and shwnext.
		GameObject.Find("liq").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("bowl"),iTween.Hash("z",0,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","bowlOut","oncompletetarget", this.gameObject));
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
	}

	void bowlOut()
	{
		iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash ("x",-6.82f,"y",-0.47f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","shwnext","oncompletetarget",this.gameObject));
	}

	void shwnext()
	{
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash ("x",3.84f,"y",-2.11f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
	}

	void next()
	{
		Application.LoadLevel(4);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
