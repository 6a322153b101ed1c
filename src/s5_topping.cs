/*
 * Runs the topping step: an intro chain of iTween animations brings in the plate, cake and
 * machine, pours chocolate, then shows two category buttons, and each category reveals its own set
 * of item buttons. Each item press through TopingBtn makes one topping visible and sets one of six
 * check flags. For dry fruit and sprinkles it also writes the choice into GameManager.Instance,
 * which the packing scene reads back. Update watches the flags, and once all six are set it shows
 * the next button and plays the final effects, with the all flag making sure this happens once.
 */
using UnityEngine;

public class s5_topping : MonoBehaviour {
	
	/// <summary>
	/// check1 is set by topping 1 and check2 by any of 2 to 5, so one dry fruit is enough; check3
	/// to check6 are set by 6 to 9 each, so every sprinkle must be placed.
	/// </summary>
	bool check1;
	bool check2;
	bool check3;
	bool check4;
	bool check5;
	bool check6;
	/// <summary>
	/// Set once the completion effects have played, so Update does not restart them every frame.
	/// </summary>
	bool all;
	
	// Use this for initialization
	void Start () {
	  check1 = false;
	  check2 = false;
	  check3 = false;
	  check4 = false;
	  check5 = false;	
	  check6 = false;
	  all = false;
	  // Clears the choices kept on the shared GameManager, so values from an earlier play are not
	  // carried into packing unless chosen again.
	  GameManager.Instance.dryFruit=0;
	  GameManager.Instance.sprinkle1=0;
	  GameManager.Instance.sprinkle2=0;
	  GameManager.Instance.sprinkle3=0;
	  GameManager.Instance.sprinkle4=0;
			
	  // All inputs start disabled, and the animation chain enables them in order: the bar in
	  // creamBtn, the category buttons in BtnsActive, and the item buttons in Btns1 or Btns2.
	  GameObject.Find("bar").GetComponent<tk2dButton>().enabled = false;
      for(int i = 1; i <= 2;i++) {
       GameObject.Find("toping"+ i).GetComponent<tk2dButton>().enabled = false;  
      }
	   // The scene must hold objects named btn1 to btn9, matching these loop bounds.
	   for(int i = 1; i <= 9; i++) {
       GameObject.Find("btn"+ i).GetComponent<tk2dButton>().enabled = false;  
      } 
	  
	  iTween.MoveTo(GameObject.Find("plate") , iTween.Hash("x" , 0f , "y" , -2.2f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "shwCake" , "oncompletetarget" , gameObject));
	}
		void shwCake()
		{
		  iTween.ScaleTo(GameObject.Find("cake") , iTween.Hash("x" , 1f , "y" , 1f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutElastic ,  "oncomplete" , "machine" , "oncompletetarget" , gameObject));
		}
		  void machine()
		{
		  iTween.MoveTo(GameObject.Find("machine") , iTween.Hash("x" , 0f , "y" , 2.97f , "time" , 1 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "creamBtn" , "oncompletetarget" , gameObject));
		}
		void creamBtn()
		{
		 GameObject.Find("bar").GetComponent<tk2dButton>().enabled = true;
		 GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);		 
		}
		void ChocBtn()
		{
		  GameObject.Find("bar").GetComponent<tk2dButton>().enabled = false;
		  GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);	
		  // islocal moves the bar in its parent's space, down to y -1.78; stopParcs moves it back
		  // up to -0.97.
		  iTween.MoveTo(GameObject.Find("bar") , iTween.Hash("x" , 0f , "y" , -1.78f , "islocal" , true , "time" , 1 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "parcs" , "oncompletetarget" , gameObject));
		}
		void parcs()
		{
		  GameObject.Find("choc").GetComponent<ParticleSystem>().Play();
		  // Uses speed instead of time, so the duration depends on the scale distance, and growth
		  // starts 0.7 s after the chocolate particles.
		  iTween.ScaleTo(GameObject.Find("chocolate") , iTween.Hash("x" , 1f , "y" , 1f , "delay" , .7 , "speed" , 0.4 , "easetype" ,  iTween.EaseType.linear  , "oncomplete" , "stopParcs" , "oncompletetarget" , gameObject));
		}
		void stopParcs()
		{
		  GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		  GameObject.Find("voice" + Random.Range(1,6)).GetComponent<AudioSource>().Play();
		  GameObject.Find("choc").GetComponent<ParticleSystem>().Stop();
		  iTween.MoveTo(GameObject.Find("bar") , iTween.Hash("x" , 0f , "y" , -0.97f , "islocal" , true , "time" , 1 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "machineMves" , "oncompletetarget" , gameObject));
		}
		void machineMves()
		{
		  // The machine leaves upward to local y 5.67 before the category buttons come in.
		  iTween.MoveTo(GameObject.Find("machine") , iTween.Hash("x" , 0f , "y" , 5.67f , "islocal" , true , "time" , 1 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "shwBtns" , "oncompletetarget" , gameObject));
		}
		void shwBtns()
		{
		  iTween.MoveTo(GameObject.Find("toping1") , iTween.Hash("x" , 3.8f , "y" , 0f , "delay" , .1f , "time" , .7 , "easetype" ,  iTween.EaseType.easeInOutBack));
		  // Only the later tween carries the callback, so dialogIn waits for toping2, which starts
		  // 0.2 s after toping1.
		  iTween.MoveTo(GameObject.Find("toping2") , iTween.Hash("x" , 3.8f , "y" , -1.72f , "delay" , .3f , "time" , .7 , "easetype" ,  iTween.EaseType.easeInOutBack , "oncomplete" , "dialogIn" , "oncompletetarget" , gameObject));
		}
		void dialogIn()
		{
		  iTween.MoveTo(GameObject.Find("dialog") , iTween.Hash("x" , -4.17f , "y" , -0.36f , "time" , .7 , "easetype" ,  iTween.EaseType.easeOutBounce , "oncomplete" , "BtnsActive" , "oncompletetarget" , gameObject));
		}
		void BtnsActive()
		{
         for(int i = 1; i <= 2;i++) {
          GameObject.Find("toping"+ i).GetComponent<tk2dButton>().enabled = true;
          // ButtonEffect is added only now, when the category buttons first become usable.
          GameObject.Find("toping"+ i).AddComponent<ButtonEffect>();
         }	
		}
		/// <summary>
		/// num picks the category. 1 grows btn1 to btn5 and shrinks btn6 to btn9 to zero. 2 grows
		/// btn1 and btn6 to btn9 and shrinks btn2 to btn5. Any other value only disables both
		/// category buttons. btn1 belongs to both sets. Grows are staggered 0.2 s apart, from 0.1 s
		/// to 0.9 s, and the last one's callback enables the shown set.
		/// </summary>
		void DecoBtn(int num)
		{
         for(int i = 1; i <= 2;i++) {
          GameObject.Find("toping"+ i).GetComponent<tk2dButton>().enabled = false;
         }
		 if(num == 1){
		 iTween.ScaleTo(GameObject.Find("btn"+ 1) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.1f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 2) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.3f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 3) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.5f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 4) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.7f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 5) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.9f , "time" , .7 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "Btns1" , "oncompletetarget" , gameObject));
		  
		 iTween.ScaleTo(GameObject.Find("btn"+ 6) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 7) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 8) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 9) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		  }
		  if(num == 2){
		 iTween.ScaleTo(GameObject.Find("btn"+ 1) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.1f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 6) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.3f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 7) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.5f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 8) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.7f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 9) , iTween.Hash("x" , 1f , "y" , 1f , "delay" , 0.9f , "time" , .7 , "easetype" ,  iTween.EaseType.linear , "oncomplete" , "Btns2" , "oncompletetarget" , gameObject));
		  
		 iTween.ScaleTo(GameObject.Find("btn"+ 2) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 3) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 4) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		 iTween.ScaleTo(GameObject.Find("btn"+ 5) , iTween.Hash("x" , 0f , "y" , 0f , "time" , .7 , "easetype" ,  iTween.EaseType.linear ));
		  }
		}
		/// <summary>
		/// Enables the set shown for category 1 and the other category button, toping2, so the
		/// player can switch; toping1 stays disabled because its set is already shown.
		/// </summary>
		void Btns1()
		{
		 for(int i = 2; i <= 5; i++) {
          GameObject.Find("btn"+ i).GetComponent<tk2dButton>().enabled = true;
         }
		  GameObject.Find("btn"+ 1).GetComponent<tk2dButton>().enabled = true;
		  GameObject.Find("toping2").GetComponent<tk2dButton>().enabled = true;
		}
		/// <summary>
		/// Mirror of Btns1 for category 2: enables btn6 to btn9, the shared btn1 and toping1.
		/// </summary>
		void Btns2()
		{
		 for(int i = 6; i <= 9; i++) {
          GameObject.Find("btn"+ i).GetComponent<tk2dButton>().enabled = true;
         }
		  GameObject.Find("btn"+ 1).GetComponent<tk2dButton>().enabled = true;
		  GameObject.Find("toping1").GetComponent<tk2dButton>().enabled = true;
		}
		
		/// <summary>
		/// Handles an item press by num. 1 shows the cream, 2 to 5 each pick a dry-fruit sprite,
		/// and 6 to 9 each show one sprinkle. Any other number only plays the particles.
		/// </summary>
		void TopingBtn(int num)
		{
		 GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		  
		  if(num == 1){
		  GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  check1 = true;
		  }
		  if(num == 2){
		  GameObject.Find("dry").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  // All dry-fruit options share the dry sprite and check2, so a later choice replaces an
		  // earlier one. For example, num 4 sets sprite dry_fruit3 and dryFruit 3; the stored
		  // value is always num minus 1.
		  GameObject.Find("dry").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dry").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("dry_fruit1"));
		  check2 = true;
		  GameManager.Instance.dryFruit=1;
		  }
		   if(num == 3){
		  GameObject.Find("dry").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("dry").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dry").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("dry_fruit2"));
		  check2 = true;
		  GameManager.Instance.dryFruit=2;
		  }
		   if(num == 4){
		  GameObject.Find("dry").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("dry").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dry").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("dry_fruit3"));
		  check2 = true;
		   GameManager.Instance.dryFruit=3;
		  }
		   if(num == 5){
		  GameObject.Find("dry").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("dry").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dry").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("dry_fruit4"));
		  check2 = true;
		   GameManager.Instance.dryFruit=4;
		  }
		   if(num == 6){
		  GameObject.Find("sprinkle1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("sprinkle1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_1"));
		  check3 = true;
		  // Each sprinkle field stores its own index, sprinkle1 = 1 up to sprinkle4 = 4, and Start
		  // reset it to 0.
		  GameManager.Instance.sprinkle1=1;
		  }
		   if(num == 7){
		  GameObject.Find("sprinkle2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("sprinkle2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_2"));
		  check4 = true;
		  GameManager.Instance.sprinkle2=2;
		  }
		   if(num == 8){
		  GameObject.Find("sprinkle3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("sprinkle3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_3"));
		  check5 = true;
		   GameManager.Instance.sprinkle3=3;
		  }
		   if(num == 9){
		  GameObject.Find("sprinkle4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		  GameObject.Find("sprinkle4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sprinkle4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sprinkle_4"));
		  check6 = true;
		   GameManager.Instance.sprinkle4=4;
		  }
		}
		void next()
		{
		 // Loads the scene at build index 6.
		 Application.LoadLevel(6);
		} 
		// Update is called once per frame
		void Update () {
		   // Polled every frame; all makes this block run only once even though the flags stay
		   // true.
		   if(check1 && check2 && check3 &&  check4 && check5 && check6 && !all)
		  {
		   iTween.MoveTo(GameObject.Find("next") , iTween.Hash("x" , 3.64f , "y" , 1.26f , "time" , .7 , "easetype" ,  iTween.EaseType.easeInOutBack , "oncomplete" , "" , "oncompletetarget" , gameObject));
		   GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();	
		   GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		   all = true;
		  }
		}
}
