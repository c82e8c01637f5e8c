/*
 * Loops the object's scale back and forth toward 1.06 on x and y.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {
	void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

}
