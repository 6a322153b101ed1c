/*
 * Lets the player drag the object named bowl onto one fixed rectangle; a hit locks it there and
 * calls mixing on the s2_Mixing object, and a miss sends it back. A press raises the body and its
 * two children above other sprites, shows arrw and hides arrw1, and a release swaps the arrows
 * back and restores the saved orders.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))] 
public class s2_drag : MonoBehaviour 
{

	/// <summary>
	/// Never assigned, so z is 0 in both screen-to-world conversions.
	/// </summary>
	private Vector3 screenPoint ;
	/// <summary>
	/// Keeps the grab point under the pointer for the whole drag.
	/// </summary>
	private Vector3 offset ;
	public  Vector3 pos ;
	public int sort_ord;
	/// <summary>
	/// Orders of children 0 and 1, captured on press; the bowl needs at least two children.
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
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (gameObject.transform.name == "bowl")
		{
			GameObject.Find ("downsound").GetComponent<AudioSource> ().Play ();
			iTween.Pause (gameObject);
			// Body 15, child 0 at 16 and child 1 at 17 keep the layers stacked in that order while
			// the bowl is held.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=15;
			child_ord [0] = gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder;
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder=16;
			child_ord [1] = gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder;
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder=17;
				GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
				GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
		}

		if (ActionDownEvent != null)
			ActionDownEvent ();
	}


	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z) ;
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset ;
		gameObject.transform.position= new Vector3 (curPosition.x,curPosition.y,0) ;
	

		
		if (gameObject.transform.name == "bowl") {
			// A hit needs -0.88 < x < 2.05 and -2.47 < y < 0.34 (strict). Only this component is
			// removed, so the collider stays. The tween paused on press is not resumed here, and
			// the raised orders are not restored because OnMouseUp no longer runs for this drag.
			if (gameObject.transform.position.x > -0.88f) {
				if (gameObject.transform.position.y > -2.47f) {
					if (gameObject.transform.position.x < 2.05f) {
						if (gameObject.transform.position.y < 0.34f ) {
							Destroy (gameObject.GetComponent<s2_drag>());
							GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							gameObject.transform.localPosition = new Vector3 (0.34f, -1.28f);
							GameObject.Find ("s2_Mixing").GetComponent<s2_Mixing> ().mixing ();

						}
					}
				}
			}
		}

		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}

	void OnMouseUp() {
		Cursor.visible=true;
		
		if (gameObject.transform.name == "bowl") {
			iTween.Resume (gameObject);
			// After a miss arrw1 is shown again as the pickup hint and arrw is hidden.
			GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
			GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// On a miss every layer gets back the order it had before the press.
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = child_ord [0];
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder = child_ord [1];
			gameObject.transform.position = pos;
		}

		if (ActionUpEvent != null)
			ActionUpEvent ();

	}
}
