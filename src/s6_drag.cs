/*
 * Makes a collider-backed tk2d sprite draggable with the mouse and raises down, move and up events
 * for listeners. For the object named "plate", a press lifts it and its eight children to high
 * sorting orders and tilts the cap. A release restores the saved orders and the start position.
 * Dragging it into a rectangle instead locks it in place and calls s6_Packing.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s6_drag : MonoBehaviour
{

	private
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at the press, so a drag keeps the grab
	/// point under the cursor.
	/// </summary>
	private Vector3 offset;

	public int sort_ord;
	/// <summary>
	/// Holds the orders of children 0 to 7 saved on the press, so the plate needs at least eight
	/// children with tk2dSprite.
	/// </summary>
	public int[] child_ord = new int[8];

	/// <summary>
	/// Captured in Start, and the plate returns here on release.
	/// </summary>
	public Vector3 pos;








	// Use this for initialization
	void Start ()
	{
		pos = gameObject.transform.position;
		sort_ord = gameObject.GetComponent<tk2dSprite> ().SortingOrder;

	}
	




	void OnMouseDown ()
	{

		// screenPoint is never assigned in this class, so the depth passed to ScreenToWorldPoint
		// is 0.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


		if (transform.name == "plate") {

			GameObject.Find ("downsound").GetComponent<AudioSource>().Play();
			iTween.Pause(gameObject);
			// Orders 60 to 65 draw the held plate above the rest of the scene, and child 3 gets 65
			// so it sits above children 4 to 7 at 64.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
			for (int i = 0; i <= 7; i++)
				child_ord [i] = gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder;
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 61;
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder = 62;
			gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().SortingOrder = 63;
			gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().SortingOrder = 65;
			gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().SortingOrder = 64;
			gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().SortingOrder = 64;
			gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().SortingOrder = 64;
			gameObject.transform.GetChild (7).GetComponent<tk2dSprite> ().SortingOrder = 64;
			GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
			iTween.RotateTo (GameObject.Find ("cap"),
			                 iTween.Hash (
				"z", -70f,
				"time", 0.5f,
				"easetype", iTween.EaseType.linear));
		}

		// Raised for every dragged object, not only the plate.
		if (ActionDownEvent != null)
						ActionDownEvent ();
	}

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void OnMouseDrag ()
	{

		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f); 

		if (transform.name == "plate") {
			// The drop zone is the open rectangle 0.69 < x < 4.73, -2.94 < y < 1.52, so a plate at
			// (2, 0) is placed and one at (5, 0) is not.
			if (gameObject.transform.position.x > 0.69f) {
				if (gameObject.transform.position.y > -2.94f) {
					if (gameObject.transform.position.x < 4.73f) {
						if (gameObject.transform.position.y < 1.52f) {
							// Destroy takes effect at the end of the frame, so the rest of this
							// method and ActionMoveEvent still run. After that OnMouseUp no longer
							// fires, so the placed orders and position stay.
							Destroy (gameObject.GetComponent<s6_drag> ());
							Destroy(gameObject.GetComponent<ScaleBtnEffect>());
							iTween.Stop(gameObject);
							// Orders 11 to 16 keep the held layering, shifted down by 49.
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
							gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 12;
							gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder = 13;
							gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().SortingOrder = 14;
							gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().SortingOrder = 16;
							gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().SortingOrder = 15;
							gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().SortingOrder = 15;
							gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().SortingOrder = 15;
							gameObject.transform.GetChild (7).GetComponent<tk2dSprite> ().SortingOrder = 15;
							GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);

							gameObject.transform.localPosition = new Vector3(2.83f, -0.98f);
							GameObject.Find("s6_Packing").GetComponent<s6_Packing>().placing();
						}
					}
				}
			}
		} 

		if (ActionMoveEvent != null)
						ActionMoveEvent ();
	}




	void OnMouseUp ()
	{
		Cursor.visible = true;

		if (transform.name == "plate") {
			iTween.Resume(gameObject);
			// On release, every child gets back the order it had before the press.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = child_ord [0];
			gameObject.transform.GetChild (1).GetComponent<tk2dSprite> ().SortingOrder = child_ord [1];
			gameObject.transform.GetChild (2).GetComponent<tk2dSprite> ().SortingOrder = child_ord [2];
			gameObject.transform.GetChild (3).GetComponent<tk2dSprite> ().SortingOrder = child_ord [3];
			gameObject.transform.GetChild (4).GetComponent<tk2dSprite> ().SortingOrder = child_ord [4];
			gameObject.transform.GetChild (5).GetComponent<tk2dSprite> ().SortingOrder = child_ord [5];
			gameObject.transform.GetChild (6).GetComponent<tk2dSprite> ().SortingOrder = child_ord [6];
			gameObject.transform.GetChild (7).GetComponent<tk2dSprite> ().SortingOrder = child_ord [7];
			GameObject.Find ("arrw").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			gameObject.transform.position = pos;
			iTween.RotateTo (GameObject.Find ("cap"),
			                 iTween.Hash (
				"z", 0f,
				"time", 0.5f,
				"easetype", iTween.EaseType.linear));
		}


		if (ActionUpEvent != null)
						ActionUpEvent ();
	}
}
