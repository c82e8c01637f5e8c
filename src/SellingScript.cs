using UnityEngine;

/// <summary>
/// Market scene: a crop dropped on the dump sells for the scores its field earned at each stage,
/// and the field starts over from plowing.
/// </summary>
public class SellingScript : MonoBehaviour {
	/// <summary>
	/// Called by Drag when any ...Sell crop is dropped on DumpRect.
	/// </summary>
	public void WheatSold () {
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("PlowingScore") + PlayerPrefs.GetInt("SeedingScore") + PlayerPrefs.GetInt("WateringScore") + PlayerPrefs.GetInt("HarvestingScore"));
		// field1 keeps the unsuffixed stage key; the others use levelNumber2 to levelNumber6.
		PlayerPrefs.SetInt(selectionOfField.field == "field1" ? "levelNumber" : selectionOfField.field.Replace("field", "levelNumber"), 0);
	}
}
