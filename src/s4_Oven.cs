/*
 * Drives the oven step as a chain of iTween animations, each naming the next method of this
 * component in its oncomplete callback: the pan slides in, the oven grows, the door button
 * unlocks, the door opens, and the pan becomes draggable. After the pan is placed, a second door
 * press closes the door, and a clock runs while the baked sprite fades in. The door button is the
 * only input shown here. It is disabled while the animations run and re-enabled together with the
 * arrow hint. OvenBtn rewrites the button's TouchDown to btnAgain, so the later press closes the
 * door instead of opening it.
 */
using UnityEngine;
using System.Collections;

public class s4_Oven : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The door stays unclickable until ovenBtn runs at the end of the intro chain.
		GameObject.Find("door").GetComponent<tk2dButton>().enabled=false;
		// oncompletetarget sends the callback back to this object, so shwOven here runs when the
		// pan lands.
		iTween.MoveTo(GameObject.Find("pan") , iTween.Hash("x" , -2.7f , "y" , -1.93f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "shwOven" , "oncompletetarget" , gameObject));
		}
		void shwOven()
		{
		  iTween.ScaleTo(GameObject.Find("oven") , iTween.Hash("x" , 1f , "y" , 1f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutElastic , "oncomplete" , "ovenBtn" , "oncompletetarget" , gameObject));
		}
		void ovenBtn()
		{
		  GameObject.Find("door").GetComponent<tk2dButton>().enabled=true;
		  // Alpha 1 shows the arrow hint; the same colour with alpha 0 hides it elsewhere.
		  GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		}
		void OvenBtn()
		{
		  GameObject.Find("door").GetComponent<tk2dButton>().enabled=false;
		  GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);	
		  // From here on a door touch-down is sent by name to btnAgain, so the next press closes
		  // the door and starts baking rather than repeating this method.
		  GameObject.Find("door").GetComponent<tk2dButton>().TouchDown = "btnAgain";
		  // Squashing the door to 0.2 of its height opens it, and only when that ends is the pan
		  // made draggable.
		  iTween.ScaleTo(GameObject.Find("door") , iTween.Hash("y" , .2f , "time" , 1 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "dragPan" , "oncompletetarget" , gameObject));
		}
		void dragPan()
		{
          // Dragging is added at runtime, so the pan cannot be moved before the door is open.
          GameObject.Find("pan").AddComponent<s4_drag>();
		  GameObject.Find("pan").AddComponent<ScaleBtnEffect>();
		}        
		/// <summary>
		/// Public so another component can report that the pan was dropped; it shrinks the pan to
		/// half size after 0.2 s, then btnActive re-enables the door.
		/// </summary>
		public void placing()
		{
		  iTween.ScaleTo(GameObject.Find("pan") , iTween.Hash("x" , .5f , "y" , .5f , "delay" , .2f , "time" , 1 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "btnActive" , "oncompletetarget" , gameObject));
		}
		void btnActive()
		{
          GameObject.Find("task").GetComponent<ParticleSystem>().Play();	
		  // The int overload of Random.Range excludes its upper bound, so this picks one of voice1
		  // to voice5.
		  GameObject.Find("voice" + Random.Range(1,6)).GetComponent<AudioSource>().Play();
		  GameObject.Find("door").GetComponent<tk2dButton>().enabled=true;
		  GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);	
		}
		void btnAgain()
		{
		  GameObject.Find("door").GetComponent<tk2dButton>().enabled=false;
		  GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);	
		  // Scaling the door back to full height closes it before the clock appears.
		  iTween.ScaleTo(GameObject.Find("door") , iTween.Hash("y" , 1 , "time" , 1 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" ,"clock" , "oncompletetarget" , gameObject));
		}
		void clock()
		{
		  iTween.ScaleTo(GameObject.Find("clock") , iTween.Hash("x" , 1 , "y" , 1 , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutElastic ,  "oncomplete" , "bakingCake" , "oncompletetarget" , gameObject));
		}
		void bakingCake()
		{
		  // -1080 degrees in 1 s with looping spins the needle three turns per second until dec
		  // stops the tween.
		  iTween.RotateTo(GameObject.Find("needle") , iTween.Hash("z" , -1080 , "time" , 1 , "easetype" ,  iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
		  GameObject.Find("clocksound").GetComponent<AudioSource>().Play();
		  StartCoroutine(dec());
		}
		 IEnumerator dec (){
		 yield return new WaitForSeconds (.5f);
		   // Alpha rises 0.007 per step, at least 0.02 s apart; from alpha 0 it needs 143 steps
		   // (142 × 0.007 = 0.994 is still below 1), about 2.9 s after the first 0.5 s wait.
		   while (GameObject.Find("baked").GetComponent<tk2dSprite>().color.a < 1) {
		   GameObject.Find("baked").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("baked").GetComponent<tk2dSprite>().color.a + 0.007f);
		   yield return new WaitForSeconds (0.02f);
		  }
		   StopAllCoroutines();
		   iTween.Stop(GameObject.Find("needle"));
		   GameObject.Find("task").GetComponent<ParticleSystem>().Play();	
		   GameObject.Find("voice" + Random.Range(1,6)).GetComponent<AudioSource>().Play();
		   GameObject.Find("clocksound").GetComponent<AudioSource>().Stop();
		   
		   iTween.MoveTo(GameObject.Find("next") , iTween.Hash("x" , 3.96f , "y" , 1.2f , "time" , .7 , "easetype" ,  iTween.EaseType.easeInOutBack , "oncomplete" , "" , "oncompletetarget" , gameObject));
		   // Invoke calls finalstars by name one second later, so the final effect follows the
		   // next button's move.
		   Invoke("finalstars" , 1); 
          
           TsAdsManager.ShowUnityAd();
		}
		void finalstars(){
		 GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();	
		 GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		}
		void next()
		{
		 // Loads the scene at build index 5.
		 Application.LoadLevel(5);
		}
		
		// Update is called once per frame
		void Update () {
		
		}
}
