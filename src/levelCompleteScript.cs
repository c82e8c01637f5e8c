/*
 * When this object starts after a level ends, it hides the gameplay panel and both controls and
 * requests, shows and requests an interstitial through the object named Admob. It then reads the
 * static selectionOfField.field and that field's stored stage number to save buttons.levelScore
 * under a per-stage key and to swap buttonToChange's sprite. At stage 4 it also sets an unlock key
 * and resets the stage to 0. Update counts the displayed score up toward buttons.levelScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelCompleteScript : MonoBehaviour {
    public GameObject gamePlayPanel;
    public GameObject control1;
    public GameObject control2;
    /// <summary>
    /// buttonToChange gets seeding after stage 1, watering after 2, harvesting after 3 and
    /// completed after 4.
    /// </summary>
    public Sprite seeding;
    public Sprite watering;
    public Sprite harvesting;
    public Sprite completed;
    public GameObject buttonToChange;
    public GameObject sellingMenu;
    public Text scoreTxt;
    /// <summary>
    /// Starts at 0 as an int field default and only ever grows, by 2 per frame, in Update.
    /// </summary>
    int shownScore;
	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("Played",1);
        control1.SetActive(false);
        control2.SetActive(false);
        gamePlayPanel.SetActive(false);
        // GameObject.Find returns null when no active object is named Admob, so this line would
        // throw and Start would stop before any score is saved.
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
        // && binds tighter than ||, so each clause pairs one field name with its own key: field1
        // reads levelNumber and fieldN reads levelNumberN. Nothing here increments these numbers;
        // they are read as stored.
        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 1 || selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 1 || selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 1 || selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 1 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 1 || selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 1)
        {
            buttonToChange.GetComponent<Image>().sprite = seeding;
            // PlayerPrefs.SetInt takes only ints, hence the cast. Each stage has its own key, but
            // all six fields share that key, so the field finished last overwrites it.
            PlayerPrefs.SetInt("PlowingScore", (int)buttons.levelScore);
        }
        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 2 || selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 2 || selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 2 || selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 2 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 2 || selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 2)
        {
            
            PlayerPrefs.SetInt("SeedingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = watering;
        }
        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 3 || selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 3 || selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 3 || selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 3 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 3 ||selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 3)
        {
            PlayerPrefs.SetInt("WateringScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = harvesting;
        }
        // Stage 4 is checked per field because each field sets a different unlock key. The stage 1
        // to 3 checks have already run, and no later check tests for 0, so the reset to 0 here
        // triggers no other branch.
        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 4)
        {
            PlayerPrefs.SetInt("cornUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber", 0);
            Debug.Log(PlayerPrefs.GetInt("levelNumber") + "asd");
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;
        }
        if (selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 4)
        {
            PlayerPrefs.SetInt("riceUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber2", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;
        }
        if (selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 4)
        {
            PlayerPrefs.SetInt("pumpkinUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber3", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;
        }
        if (selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 4)
        {
            PlayerPrefs.SetInt("sunflowerUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber4", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;
        }
        if (selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 4)
        {
            PlayerPrefs.SetInt("cabbageUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber5", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;
        }
        // field6 resets its stage and saves the score but sets no unlock key.
        if (selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 4)
        {
            PlayerPrefs.SetInt("levelNumber6", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;
        }
    }
	
	// Update is called once per frame
	void Update () {
       // This runs every frame, so a score of 100 takes 50 frames to count up. The counter keeps
       // growing after it passes the target.
       shownScore = shownScore + 2;
        // The last step shows the score itself, so an odd target such as 101 ends on 101.
        if (shownScore - 2 < buttons.levelScore)
        {
            // With a levelScore of 0 the check fails on the first frame (2 - 2 < 0 is false), so
            // scoreTxt is never written and keeps whatever text it held.
            scoreTxt.text = (shownScore < buttons.levelScore ? shownScore : (int)buttons.levelScore) + string.Empty;
        }
      
    }
}
