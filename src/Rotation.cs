/*
 * Tilts the object 5 degrees, then spins it linearly on z toward -15000 degrees.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
    }
    void Update()
    {
    }
}
