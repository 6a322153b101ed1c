// Stands in for 2D Toolkit's button: a small working replacement written from this game's calls.
// A touch on an enabled button sends TouchDown to its target object, with the button's number.
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string TouchDown;
	public int number;

	void OnMouseDown()
	{
		if (enabled)
			targetObject.SendMessage(TouchDown, number);
	}
}
