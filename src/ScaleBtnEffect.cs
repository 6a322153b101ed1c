using UnityEngine;

/// <summary>
/// Keeps its object pulsing in scale, as the first level's draggable items do. The drag handlers
/// pause it while dragging, and destroy it and stop the tween once the object is placed.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.05f,"y",0.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
	}
}
