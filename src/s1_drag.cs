/*
 * Lets the player drag one of several pieces with the mouse: the spoon, item1 to item4, or any
 * object tagged eggs, chosen by the object's own name or tag. On press the piece pauses its iTween
 * motion, is raised to sorting order 60 (children 61) and its guide arrow is shown. On each drag
 * frame the piece follows the pointer and is tested against a fixed world rectangle; a hit snaps
 * it into place and calls the matching step on the s1_Making object. A release without a hit
 * returns it to the position and orders saved earlier, and the spoon steps through GameManager's
 * rect1, rect2 and rect3 flags.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the box
/// collider is what makes the piece grabbable; removing it on a hit stops any further press.
/// </summary>
[RequireComponent(typeof(BoxCollider))] 
public class s1_drag : MonoBehaviour {

	/// <summary>
	/// Never assigned in this class, so its z of 0 is the depth handed to ScreenToWorldPoint on
	/// press and drag.
	/// </summary>
	private Vector3 screenPoint ;
	/// <summary>
	/// World-space gap between piece and pointer at press, added back each drag frame so the piece
	/// does not jump to the cursor; e.g. piece at (2,1) and pointer at (1.5,0.5) give (0.5,0.5),
	/// and a pointer later at (0,0) puts the piece at (0.5,0.5).
	/// </summary>
	private Vector3 offset ;
	/// <summary>
	/// Home position, read once in Start; a release that misses every target puts the piece back
	/// here.
	/// </summary>
	public  Vector3 pos ;
	/// <summary>
	/// Own sorting order from Start, restored on a missed release after press has raised it to 60.
	/// </summary>
	public int sort_ord;
	/// <summary>
	/// Children's sorting orders saved on press; the spoon uses slot 0 and item1 all three.
	/// </summary>
	public int[] child_ord = new int[3];

	/// <summary>
	/// Each event is raised at the end of its press, drag or release handler, after the
	/// name-specific work, and it is still raised on the frame the component removes itself,
	/// because Unity's Destroy takes effect at the end of the frame.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	// Use this for initialization
	void Start () {
		pos = gameObject.transform.position ;
		// The object must carry a tk2dSprite, as Start and every handler read it.
		sort_ord  = gameObject.GetComponent<tk2dSprite> ().SortingOrder; 
		
	}


	void OnMouseDown() {

		// The pointer is converted to world space at depth screenPoint.z and subtracted from the
		// current position to form offset.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// The spoon shows the arrow for whichever flag is set: arrw1 while rect1 waits for the
		// first pickup, arrw3 while rect3 waits for the second, arrw2 while rect2 waits for the
		// drop. Alpha 1 shows an arrow and alpha 0 hides it.
		if (gameObject.transform.name=="spoon") 
		{				
			GameObject.Find ("downsound").GetComponent<AudioSource> ().Play ();
			iTween.Pause(gameObject);
			if(GameManager.Instance.rect1)
				GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
			if(GameManager.Instance.rect3)
				GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
			if(GameManager.Instance.rect2)
				GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
			// Order 60 for the body and 61 for child 0 draws the held spoon above other sprites;
			// the child's old order is saved first so a release can restore it.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			child_ord [0] = gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder;
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 61;
		}
		if (gameObject.transform.name == "item1") {
			GameObject.Find ("downsound").GetComponent<AudioSource> ().Play ();
			iTween.Pause (gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			// Covers children 0 to 2, so item1 needs at least three children, each with a
			// tk2dSprite.
			for (int i = 0; i <= 2; i++) {
				child_ord [i] = gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder;
				gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder = 61;
			}
			
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		}


		// Matched by tag rather than name, so every object tagged eggs that carries this component
		// takes this branch.
		if (gameObject.transform.tag=="eggs") 
		{
			GameObject.Find ("downsound").GetComponent<AudioSource> ().Play ();
			iTween.Pause (gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);

		}
		if (gameObject.transform.name=="item2") 
		{
			GameObject.Find ("downsound").GetComponent<AudioSource> ().Play ();
			iTween.Pause (gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
			// Pressing item2 at once reparents cap1 under s1_Making and tweens it to x -4.11, y
			// -4.14 over 0.7 seconds; OnMouseUp does not undo this, so the cap stays moved even
			// when the bottle is released away from the target.
			GameObject.Find ("cap1").transform.parent = GameObject.Find ("s1_Making").transform;
			iTween.MoveTo (GameObject.Find ("cap1"), iTween.Hash ("x", -4.11f,"y",-4.14f, "time", 0.7f,"easetype",iTween.EaseType.easeInOutElastic));
		}
		// item3 does the same with cap2; neither item3 nor item4 plays the press sound.
		if (gameObject.transform.name=="item3") 
		{
			iTween.Pause (gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
			GameObject.Find ("cap2").transform.parent = GameObject.Find ("s1_Making").transform;
			iTween.MoveTo (GameObject.Find ("cap2"), iTween.Hash ("x", -4.11f,"y",-4.14f, "time", 0.7f,"easetype",iTween.EaseType.easeInOutElastic));
		}
		if (gameObject.transform.name=="item4") 
		{
			iTween.Pause (gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		}
		

		if (ActionDownEvent != null)
			ActionDownEvent ();
	}


	void OnMouseDrag() {
		// Each frame the pointer is mapped to world space, shifted by offset, and z is forced to 0
		// so the piece stays on the sprite plane.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z) ;
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset ;
		gameObject.transform.position= new Vector3 (curPosition.x,curPosition.y,0) ;

		// Target tests use strict comparisons on the world position; this one needs 1.56 < x <
		// 3.01 and -1.3 < y < -0.78 with rect1 set. A hit hides arrw1, shows arrw2, calls pick and
		// hands the state to rect2, while the spoon stays in hand for the drop.
		if (gameObject.transform.name == "spoon") {
			if (gameObject.transform.position.x > 1.56f) {
				if (gameObject.transform.position.y > -1.3f) {
					if (gameObject.transform.position.x < 3.01f) {
						if (gameObject.transform.position.y < -0.78f && GameManager.Instance.rect1) {
							GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
							GameObject.Find ("picksound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().pick ();
							GameManager.Instance.rect1 = false;
							GameManager.Instance.rect2 = true;
						}
					}
				}
			}
		}
		// The drop rectangle -0.87 < x < 0.7, -1.57 < y < -0.86 counts only while rect2 is set. A
		// hit removes this component and the collider, snaps the spoon to local (0, -1.21), calls
		// drop and clears rect2. With the component gone, OnMouseUp no longer runs for this drag,
		// so the raised sorting orders stay as they are.
		if (gameObject.transform.name == "spoon") {
			if (gameObject.transform.position.x > -0.87f) {
				if (gameObject.transform.position.y > -1.57f) {
					if (gameObject.transform.position.x < 0.7f) {
						if (gameObject.transform.position.y < -0.86f && GameManager.Instance.rect2) {
							Destroy (gameObject.GetComponent<s1_drag>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							iTween.Pause (gameObject);
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.transform.localPosition = new Vector3 (0.00f, -1.21f);
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().drop ();
							GameManager.Instance.rect2 = false;
						}
					}
				}
			}
		}
		// The second pickup rectangle, 3.23 < x < 4.48 and -2.01 < y < -1.52 with rect3 set, calls
		// pickSugar and, like the first, moves the state to rect2, so the same drop rectangle
		// finishes it.
		if (gameObject.transform.name == "spoon") {
			if (gameObject.transform.position.x > 3.23f) {
				if (gameObject.transform.position.y > -2.01f) {
					if (gameObject.transform.position.x < 4.48f) {
						if (gameObject.transform.position.y < -1.52f && GameManager.Instance.rect3) {
							GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
							GameObject.Find ("picksound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().pickSugar ();
							GameManager.Instance.rect3 = false;
							GameManager.Instance.rect2 = true;
						}
					}
				}
			}
		}
		// item1 uses the spoon's drop rectangle but needs no flag; a hit snaps it to local (0.86,
		// -0.44), sets the body to order 10 and its three children to 12, and calls plateRotate.
		if (gameObject.transform.name == "item1") {
			

			if (gameObject.transform.position.x > -0.87f) {
				if (gameObject.transform.position.y > -1.57f) {
					if (gameObject.transform.position.x < 0.7f) {
						if (gameObject.transform.position.y < -0.86f) {
							Destroy (gameObject.GetComponent<s1_drag>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.transform.localPosition = new Vector3 (0.86f, -0.44f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
							for (int i = 0; i < 3; i++)
								gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder = 12;
							
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().plateRotate ();
						}
					}
				}
			}
		}

		// Eggs share the rectangle -1.27 < x < 1.72, -1.76 < y < 1.55 with items 2 to 4. On a hit
		// only this component is removed, the collider stays, the tween is resumed rather than
		// stopped, and enableBtns is called.
		if (gameObject.transform.tag=="eggs") 
		{
			if (gameObject.transform.position.x > -1.27f) {
				if (gameObject.transform.position.y > -1.76f) {
					if (gameObject.transform.position.x < 1.72f) {
						if (gameObject.transform.position.y < 1.55f) {

							Destroy (gameObject.GetComponent<s1_drag>());
							iTween.Resume (gameObject);
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.transform.localPosition = new Vector3 (2.41f, 1.43f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().enableBtns ();
						}
					}
				}
			}
		}
		// On a hit a bottle loses this component, ScaleBtnEffect and the collider, and its iTween
		// motion is stopped rather than resumed; it is then snapped into place before its
		// s1_Making step runs, milkBottle here.
		if (gameObject.transform.name=="item2") 
		{
			if (gameObject.transform.position.x > -1.27f) {
				if (gameObject.transform.position.y > -1.76f) {
					if (gameObject.transform.position.x < 1.72f) {
						if (gameObject.transform.position.y < 1.55f) {
							Destroy (gameObject.GetComponent<s1_drag>());
							Destroy (gameObject.GetComponent<ScaleBtnEffect>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							iTween.Stop (gameObject);
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.transform.localPosition = new Vector3 (-1.06f, 0.25f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().milkBottle ();
						}
					}
				}
			}
		}
		if (gameObject.transform.name=="item3") 
		{
			if (gameObject.transform.position.x > -1.27f) {
				if (gameObject.transform.position.y > -1.76f) {
					if (gameObject.transform.position.x < 1.72f) {
						if (gameObject.transform.position.y < 1.55f) {
							Destroy (gameObject.GetComponent<s1_drag>());
							Destroy (gameObject.GetComponent<ScaleBtnEffect>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							iTween.Stop (gameObject);
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							// item3 and item4 snap to the same local point (-0.24, 0.05).
							gameObject.transform.localPosition = new Vector3 (-0.24f, 0.05f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().honeyBottle ();
						}
					}
				}
			}
		}
		if (gameObject.transform.name=="item4") 
		{
			if (gameObject.transform.position.x > -1.27f) {
				if (gameObject.transform.position.y > -1.76f) {
					if (gameObject.transform.position.x < 1.72f) {
						if (gameObject.transform.position.y < 1.55f) {
							Destroy (gameObject.GetComponent<s1_drag>());
							Destroy (gameObject.GetComponent<ScaleBtnEffect>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							iTween.Stop (gameObject);
							GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.transform.localPosition = new Vector3 (-0.24f, 0.05f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
							GameObject.Find ("s1_Making").GetComponent<s1_Making> ().saltin ();
						}
					}
				}
			}
		}

		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}

	void OnMouseUp() {
		// The cursor is shown on every release; nothing in this class hides it.
		Cursor.visible=true;
		// A missed release resumes the paused tween, hides all three arrows, restores the saved
		// orders and returns the spoon to pos. The rect flags are left alone, so a spoon that
		// already made a pickup still waits on rect2 at the next press.
		if (gameObject.transform.name=="spoon") 
		{
			iTween.Resume(gameObject);
			GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = child_ord [0];
			gameObject.transform.position = pos ;
		}
		// item1 restores each of its three children from child_ord.
		if (gameObject.transform.name == "item1") {
			iTween.Resume(gameObject) ;
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			for (int i = 0; i <= 2; i++)
				gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder = child_ord [i];
			gameObject.transform.position = pos ;
		}
		// No children were raised for eggs, so only the body order comes back.
		if (gameObject.transform.tag=="eggs") 
		{
			iTween.Resume (gameObject);
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos ;
		}
		if (gameObject.transform.name=="item2") 
		{
			iTween.Resume(gameObject);
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos ;
		}
		if (gameObject.transform.name=="item3") 
		{
			iTween.Resume(gameObject);
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos ;
		}
		if (gameObject.transform.name=="item4") 
		{
			iTween.Resume(gameObject);
			GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos ;
		}

		if (ActionUpEvent != null)
			ActionUpEvent ();
		
	}
}
