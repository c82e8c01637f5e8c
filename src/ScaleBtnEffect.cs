/*
 * Bounces the object's x and y scale toward 1.1 elastically, looping back and forth.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    } 
}
