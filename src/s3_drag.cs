/*
 * Drags the object named bowl onto a fixed rectangle; a hit locks it in place, plays a sound and
 * calls pouring on the s3_Pouring object, and a release elsewhere returns it to its start. A press
 * raises the body and both children and shows arrw, and a release hides arrw, shows arrw1 and
 * restores the saved orders. Child 0 must be a tk2dTiledSprite and child 1 a tk2dSprite.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))] 
public class s3_drag : MonoBehaviour 
{

	/// <summary>
	/// Not assigned anywhere in this class; its z of 0 is the conversion depth.
	/// </summary>
	private Vector3 screenPoint ;
	private Vector3 offset ;
	public  Vector3 pos ;
	public int sort_ord;
	/// <summary>
	/// Orders of the tiled child 0 and the sprite child 1, saved on press.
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
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=15;
			// Child 0 is read as tk2dTiledSprite, not tk2dSprite, so the two children are looked
			// up through different component types.
			child_ord [0] = gameObject.transform.GetChild (0).GetComponent<tk2dTiledSprite> ().SortingOrder;
			gameObject.transform.GetChild (0).GetComponent<tk2dTiledSprite> ().SortingOrder=16;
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
			// A hit needs -3.44 < x < 0.53 and -2.43 < y < 0.38. It removes this component but
			// keeps the collider, plays the AudioSource on the object named sound, snaps the bowl
			// to local (0.26, -0.47) and runs pouring; the orders raised on press are left as they
			// are.
			if (gameObject.transform.position.x > -3.44f) {
				if (gameObject.transform.position.y > -2.43f) {
					if (gameObject.transform.position.x < 0.53f) {
						if (gameObject.transform.position.y < 0.38f ) {
							Destroy (gameObject.GetComponent<s3_drag>());
							GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
							GameObject.Find ("sound").GetComponent<AudioSource> ().Play ();
							gameObject.transform.localPosition = new Vector3 (0.26f, -0.47f);
							GameObject.Find ("s3_Pouring").GetComponent<s3_Pouring> ().pouring ();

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
			// Resumes the tween paused on press; arrw1 comes back as the pickup hint.
			iTween.Resume (gameObject);
			GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f); 
			GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f); 
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// On a miss all layers are restored to the orders they had before the press.
			gameObject.transform.GetChild (0).GetComponent<tk2dTiledSprite> ().SortingOrder = child_ord [0];
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder = child_ord [1];
			gameObject.transform.position = pos;
		}

		if (ActionUpEvent != null)
			ActionUpEvent ();

	}
}
