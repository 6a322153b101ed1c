/*
 * Drags the object named pan onto a fixed rectangle; a hit fixes it in place with its final layer
 * order and calls placing on the s4_Oven object, and a release elsewhere sends it back to where it
 * started. On press the body goes to 15 and child 0 is raised above child 1 (17 over 16), and arrw
 * stays shown until the drag ends.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))] 
public class s4_drag : MonoBehaviour 
{

	/// <summary>
	/// Never assigned, so the conversions use a z of 0.
	/// </summary>
	private Vector3 screenPoint ;
	private Vector3 offset ;
	public  Vector3 pos ;
	public int sort_ord;
	/// <summary>
	/// Saves only children 0 and 1; child 2 is changed only on a hit.
	/// </summary>
	public int[] child_ord = new int[2];
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	// Use this for initialization
	void Start () {
		pos = gameObject.transform.position ;
		sort_ord  = gameObject.GetComponent<tk2dSprite> ().SortingOrder; 
		
	}
	void OnMouseDown() 
	{
		// Offset between the pan and the pointer, kept for the whole drag so the pan does not
		// jump.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (gameObject.transform.name == "pan")
		{
			GameObject.Find ("downsound").GetComponent<AudioSource> ().Play ();
			iTween.Pause (gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=15;
			child_ord [0] = gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder;
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder=17;
			child_ord [1] = gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder;
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder=16;
				GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
		}

		if (ActionDownEvent != null)
			ActionDownEvent ();
	}


	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z) ;
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset ;
		gameObject.transform.position= new Vector3 (curPosition.x,curPosition.y,0) ;
	

		
		if (gameObject.transform.name == "pan") {
			// A hit needs -0.59 < x < 3.57 and -2.22 < y < 0.29. It removes this component and
			// ScaleBtnEffect, stops every iTween on the pan and keeps the collider. Orders are set
			// to body 6, child 1 at 7, child 2 at 8 and child 0 at 9, so child 0 draws on top and
			// the pan needs at least three children.
			if (gameObject.transform.position.x > -0.59f) {
				if (gameObject.transform.position.y > -2.22f) {
					if (gameObject.transform.position.x < 3.57f) {
						if (gameObject.transform.position.y < 0.29f ) {
							Destroy (gameObject.GetComponent<s4_drag>());
							Destroy (gameObject.GetComponent<ScaleBtnEffect>());
							iTween.Stop (gameObject);
							GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=6;
							gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder=9;
							gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder=7;
							gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().SortingOrder=8;
							gameObject.transform.localPosition = new Vector3 (1.40f, -1.10f);
							GameObject.Find ("s4_Oven").GetComponent<s4_Oven> ().placing ();
						}
					}
				}
			}
		}

		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}

	void OnMouseUp() {
		// The cursor is made visible on release; this class never hides it.
		Cursor.visible=true;
		
		if (gameObject.transform.name == "pan") {
			// Resumes the tween paused on press and hides arrw before the orders and position are
			// restored.
			iTween.Resume(gameObject) ;
			GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// A miss puts children 0 and 1 back to their orders before the press. Child 2 was not
			// raised and keeps whatever order it has.
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder=child_ord [0];
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder=child_ord [1];
			gameObject.transform.position = pos ;
		}

		if (ActionUpEvent != null)
			ActionUpEvent ();

	}
}
