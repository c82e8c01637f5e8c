/*
 * Sets up the play scene for the field chosen earlier in the static selectionOfField.field. It
 * resets the time scale, activates the matching entry of fields and writes that field's amounts
 * into ColliderDetectionForMesh's static values, where other code reads them.
 */
using UnityEngine;

public class selectedField : MonoBehaviour {
    /// <summary>
    /// Needs at least six entries, ordered so field1 is index 0 through field6 at index 5.
    /// </summary>
    public GameObject[] fields;
    public GameObject[] arrows;
	void Start () {
        // timeScale is global and persists across scene loads, so this clears any pause or
        // slowdown left from an earlier scene.
        Time.timeScale = 1f;
        // If field matches none of the six names, for example when it is empty, no field is
        // activated and the static amounts keep their previous values.
        if (selectionOfField.field == "field1")
        {
            fields[0].SetActive(true);
            // In every branch cuttedwheat equals seedQuantity, and fields 4 and 6 use identical
            // values.
            ColliderDetectionForMesh.cuttedwheat = 400f;
            ColliderDetectionForMesh.seedQuantity = 400f;
            ColliderDetectionForMesh.fieldQuantity = 620f;
            ColliderDetectionForMesh.seedBeforeQuantity = 180f;
        }
        if (selectionOfField.field == "field2")
        {
            fields[1].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 200f;
            ColliderDetectionForMesh.seedQuantity = 200f;
            ColliderDetectionForMesh.fieldQuantity = 620f;
            ColliderDetectionForMesh.seedBeforeQuantity = 180f;
        }
        if (selectionOfField.field == "field3")
        {
            fields[2].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 600f;
            ColliderDetectionForMesh.seedQuantity = 600f;
            ColliderDetectionForMesh.fieldQuantity = 620f;
            ColliderDetectionForMesh.seedBeforeQuantity = 360f;
        }
        if (selectionOfField.field == "field4")
        {
            fields[3].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 300f;
            ColliderDetectionForMesh.seedQuantity = 300f;
            ColliderDetectionForMesh.fieldQuantity = 200f;
            ColliderDetectionForMesh.seedBeforeQuantity = 243f;
        }
        if (selectionOfField.field == "field5")
        {
            fields[4].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 800f;
            ColliderDetectionForMesh.seedQuantity = 800f;
            ColliderDetectionForMesh.fieldQuantity = 620f;
            ColliderDetectionForMesh.seedBeforeQuantity = 360f;
        }
        if (selectionOfField.field == "field6")
        {
            fields[5].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 300f;
            ColliderDetectionForMesh.seedQuantity = 300f;
            ColliderDetectionForMesh.fieldQuantity = 200f;
            ColliderDetectionForMesh.seedBeforeQuantity = 243f;
        }
    }
	void Update () {
	
	}
}
