using UnityEngine;

/// <summary>
/// On each watering plane. Counts the frames the watering button is held; past 16 the chosen field
/// is watered, its stage moves on to harvesting and the level complete panel shows.
/// </summary>
public class wateringPlants : MonoBehaviour {
	/// <summary>
	/// Static so buttons.wateringButtonPressed can refuse a press once watering is over.
	/// </summary>
	public static int counter;
	public GameObject levelComplete, stars, stars1;

	void Start () {
		counter = 0;
	}

	void Update () {
		if (buttons.waterPressed)
		{
			counter++;
			if (counter > 16)
			{
				buttons.waterPressed = false;
				// field1 keeps the unsuffixed stage key; the others use levelNumber2 to levelNumber6.
				PlayerPrefs.SetInt(selectionOfField.field == "field1" ? "levelNumber" : selectionOfField.field.Replace("field", "levelNumber"), 3);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				ColliderDetectionForMesh.isLevelCompleted = true;
			}
		}
	}
}
