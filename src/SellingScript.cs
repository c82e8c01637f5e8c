using UnityEngine;

/// <summary>
/// Market scene: the crop of the field just harvested, dropped on the dump, sells for the scores
/// its field earned at each stage, and the field starts over from plowing.
/// </summary>
public class SellingScript : MonoBehaviour {
	/// <summary>
	/// Called by Drag when each ...Sell crop is dropped on DumpRect; true when the crop was sold.
	/// </summary>
	public bool WheatSold () { return Sold("field1"); }
	public bool CornSold () { return Sold("field2"); }
	public bool RiceSold () { return Sold("field3"); }
	public bool PumpkinSold () { return Sold("field4"); }
	public bool SunFlowerSold () { return Sold("field5"); }
	public bool CabbageSold () { return Sold("field6"); }

	/// <summary>
	/// Only the chosen field's own crop sells; another crop was not grown there.
	/// </summary>
	bool Sold (string field) {
		if (selectionOfField.field != field) return false;
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("PlowingScore") + PlayerPrefs.GetInt("SeedingScore") + PlayerPrefs.GetInt("WateringScore") + PlayerPrefs.GetInt("HarvestingScore"));
		// field1 keeps the unsuffixed stage key; the others use levelNumber2 to levelNumber6.
		PlayerPrefs.SetInt(field == "field1" ? "levelNumber" : field.Replace("field", "levelNumber"), 0);
		return true;
	}
}
