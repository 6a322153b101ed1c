/*
 * Runs the packing step. It first restores the dry fruit chosen in the topping step from
 * GameManager.Instance, then animates the plate in, shows the box and makes the plate draggable.
 * Once placing is called, the plate shrinks and moves into the box, the lid rotates shut, the
 * plate is parented to the box, and the box moves. Finally home, rate and replay buttons slide in
 * and an ad is shown; those buttons' methods load a scene or call RateUs.
 */
using UnityEngine;

public class s6_Packing : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("plate") , iTween.Hash("x" , -2.11f , "y" , -2.2f  , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "shwBox" , "oncompletetarget" , gameObject));
	   // Builds the sprite name from the stored choice: dryFruit 3 gives dry_fruit3, the same
	   // sprite TopingBtn set for num 4.
	   GameObject.Find("dry").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dry").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("dry_fruit" + GameManager.Instance.dryFruit));
	   // The sprinkle sprites are set by fixed names, whatever sprinkle values GameManager holds.
	   GameObject.Find("sprinkle1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_1"));	
       GameObject.Find("sprinkle2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_2"));	
       GameObject.Find("sprinkle3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_3"));	
       GameObject.Find("sprinkle4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_4"));	
	 }
		void shwBox()
		{
		  iTween.ScaleTo(GameObject.Find("box") , iTween.Hash("x" , 1f , "y" , 1f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutElastic , "oncomplete" , "dragCake" , "oncompletetarget" , gameObject));
		}
		void dragCake()
		{
		  // Dragging is added only after the box has appeared.
		  GameObject.Find("plate").AddComponent<s6_drag>();	
		  GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
        /// <summary>
        /// Scale and move run together: the half-size shrink lasts 0.8 s, while the move starts at
        /// 0.3 s and lasts 0.7 s, so both end near 1.0 s, and only the move's callback continues to
        /// close.
        /// </summary>
        public void placing()
		{
		  iTween.ScaleTo(GameObject.Find("plate") , iTween.Hash("x" , .5f , "y" , .5f, "time" , .8 , "easetype" ,  iTween.EaseType.linear   ));
		  iTween.MoveTo(GameObject.Find("plate") , iTween.Hash("x" , 2.83f , "y" , -1.83f  , "delay" , .3f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "close" , "oncompletetarget" , gameObject));
		}
		void close()
		{
		  GameObject.Find("task").GetComponent<ParticleSystem>().Play();	
		  GameObject.Find("voice" + Random.Range(1,6)).GetComponent<AudioSource>().Play();
		  iTween.RotateTo(GameObject.Find("cap") , iTween.Hash("z" , 00, "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce  , "oncomplete" , "reposCake" , "oncompletetarget" , gameObject));
		  // Making the plate a child of the box lets reposCake move both together.
		  GameObject.Find("plate").transform.parent = GameObject.Find("box").transform;
		}
		void reposCake()
		{
		  GameObject.Find("voice" + Random.Range(1,6)).GetComponent<AudioSource>().Play();
		  iTween.MoveTo(GameObject.Find("box") , iTween.Hash("x" , -0.04f , "y" , -1.83f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutElastic  , "oncomplete" , "shwBtns" , "oncompletetarget" , gameObject));
		}
		void shwBtns()
		{
		  iTween.MoveTo(GameObject.Find("home") , iTween.Hash("x" , -0.07f , "y" , 0.87f      , "delay" , .1f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce));
		  iTween.MoveTo(GameObject.Find("rate") , iTween.Hash("x" , 1.85f , "y" , 0.87f      , "delay" , .3f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce));
		  // Buttons arrive 0.2 s apart, and only the last, replay, carries the callback.
		  iTween.MoveTo(GameObject.Find("replay") , iTween.Hash("x" , -2.01f , "y" , 0.87f   , "delay" , .5f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "shwRate" , "oncompletetarget" , gameObject));
		  GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		  TsAdsManager.ShowChartboost();
		}
		void shwRate()
		{
		}
		void home()
		{
		 // Loads the scene at build index 0.
		 Application.LoadLevel(0);
		}
        void replay()
		{
		 // Loads the scene at build index 1.
		 Application.LoadLevel(1);
		}
        void rate()
		{
		 TsAdsManager.RateUs();
		}
		// Update is called once per frame
		void Update () {
		
		}
}
