/*
 * Drives the field-selection menu. Start hides the native ad and initializes Unity Ads. It then
 * reads the PlayerPrefs unlock flags and the per-field stage numbers to hide lock overlays, pick
 * each field button's sprite and decide which crop and field colliders accept clicks. Each frame,
 * Update tests the pointer against the 2D scene. On a press over a tagged collider it stores the
 * chosen field name in the static field, shows an ad and loads scene 2, or scene 3 when that field
 * is at stage 3 with no Harvester value. The public methods each enable one field button.
 */
using UnityEngine;
using UnityEngine.Advertisements;
 
public class selectionOfField : MonoBehaviour {
    public GameObject appliedField;
    /// <summary>
    /// Because it is static, the choice outlives this scene's destruction on LoadLevel;
    /// selectedField and levelCompleteScript read it in later scenes.
    /// </summary>
    public static string field;
    /// <summary>
    /// Start and the planting methods change each button's tk2dSprite and BoxCollider2D. Update
    /// finds clicked buttons by tag, not through these references.
    /// </summary>
    public GameObject field1Button;
    public GameObject field2Button;
    public GameObject field3Button;
    public GameObject field4Button;
    public GameObject field5Button;
    public GameObject field6Button;
    /// <summary>
    /// Each crop has two overlays, one on the crop and one on its field, and both are hidden when
    /// its unlock key is 1.
    /// </summary>
    public GameObject cornLock;
    public GameObject sunflowerLock;
    public GameObject riceLock;
    public GameObject pumpkinLock;
    public GameObject cabbageLock;
    public GameObject cornFieldLock;
    public GameObject sunflowerFieldLock;
    public GameObject riceFieldLock;
    public GameObject pumpkinFieldLock;
    public GameObject cabbageFieldLock;
    public GameObject loadingPanel;
    /// <summary>
    /// A crop's BoxCollider2D is turned on when the crop is unlocked and turned off while its field
    /// has a stage in progress.
    /// </summary>
    public GameObject wheat;
    public GameObject corn;
    public GameObject rice;
    public GameObject sunflower;
    public GameObject cabbage;
    public GameObject pumpkin;
    /// <summary>
    /// hand and hand1 are toggled by the unlock checks, the field1 stage checks and the planting
    /// methods.
    /// </summary>
    public GameObject hand;
    public GameObject hand1;
	// Use this for initialization
	void Start () {
        // Relies on GoogleMobileAdsDemoScript.instance being set before this Start runs; if it is
        // null this line throws and nothing below runs.
        GoogleMobileAdsDemoScript.instance.HideNativeExpressAdView();
        // The second argument is the test-mode flag, passed as false.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        // GetInt returns 0 for a missing key, so on a fresh install every unlock block is skipped
        // and all locks stay visible. Any unlock also hides hand.
        if (PlayerPrefs.GetInt("cornUnlocked") == 1)
        {
            cornLock.SetActive(false);
            cornFieldLock.SetActive(false);
            corn.GetComponent<BoxCollider2D>().enabled = true;
            hand.SetActive(false);
        }
        if (PlayerPrefs.GetInt("riceUnlocked") == 1)
        {
            riceLock.SetActive(false);
            riceFieldLock.SetActive(false);
            rice.GetComponent<BoxCollider2D>().enabled = true;
            hand.SetActive(false);
        }
        if (PlayerPrefs.GetInt("pumpkinUnlocked") == 1)
        {
            pumpkinLock.SetActive(false);
            pumpkinFieldLock.SetActive(false);
            pumpkin.GetComponent<BoxCollider2D>().enabled = true;
            hand.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cabbageUnlocked") == 1)
        {
            cabbageLock.SetActive(false);
            cabbageFieldLock.SetActive(false);
            cabbage.GetComponent<BoxCollider2D>().enabled = true;
            hand.SetActive(false);
        }
        if (PlayerPrefs.GetInt("sunflowerUnlocked") == 1)
        {
            sunflowerLock.SetActive(false);
            sunflowerFieldLock.SetActive(false);
            sunflower.GetComponent<BoxCollider2D>().enabled = true;
            hand.SetActive(false);
        }
        // Cleared before any click, so a name left from an earlier visit is not carried into the
        // next scene. The back button loads scene 0 with it still empty.
        field = string.Empty;
        // Stages 1 to 3 each give field1Button a different sprite index (14, 27 or 4), make it
        // clickable and turn the wheat collider off. Stage 0, stage 4 or a missing key matches
        // none of them and leaves the editor state. Only field1 also swaps hand for hand1.
        if (PlayerPrefs.GetInt("levelNumber") == 1)
        {
            field1Button.GetComponent<tk2dSprite>().SetSprite(14);
            field1Button.GetComponent<BoxCollider2D>().enabled = true;
            wheat.GetComponent<BoxCollider2D>().enabled = false;
            hand.SetActive(false);
            hand1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("levelNumber") == 2)
        {
            field1Button.GetComponent<tk2dSprite>().SetSprite(27);
            field1Button.GetComponent<BoxCollider2D>().enabled = true;
            wheat.GetComponent<BoxCollider2D>().enabled = false;
            hand.SetActive(false);
            hand1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("levelNumber") == 3)
        {
            field1Button.GetComponent<tk2dSprite>().SetSprite(4);
            field1Button.GetComponent<BoxCollider2D>().enabled = true;
            wheat.GetComponent<BoxCollider2D>().enabled = false;
            hand.SetActive(false);
            hand1.SetActive(true);
        }
        // field2 and corn follow the same pattern. These checks run after the unlock checks, so an
        // unlocked crop with a stage in progress ends with its collider off; running the unlock
        // group second would re-enable it.
        if (PlayerPrefs.GetInt("levelNumber2") == 1)
        {
            field2Button.GetComponent<tk2dSprite>().SetSprite(14);
            field2Button.GetComponent<BoxCollider2D>().enabled = true;
            corn.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber2") == 2)
        {
            field2Button.GetComponent<tk2dSprite>().SetSprite(27);
            field2Button.GetComponent<BoxCollider2D>().enabled = true;
            corn.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber2") == 3)
        {
            field2Button.GetComponent<tk2dSprite>().SetSprite(4);
            field2Button.GetComponent<BoxCollider2D>().enabled = true;
            corn.GetComponent<BoxCollider2D>().enabled = false;
        }
        // field3 pairs with rice, field4 with pumpkin, field5 with sunflower and field6 with
        // cabbage, matching the planting methods below.
        if (PlayerPrefs.GetInt("levelNumber3") == 1)
        {
            field3Button.GetComponent<tk2dSprite>().SetSprite(14);
            field3Button.GetComponent<BoxCollider2D>().enabled = true;
            rice.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber3") == 2)
        {
            field3Button.GetComponent<tk2dSprite>().SetSprite(27);
            field3Button.GetComponent<BoxCollider2D>().enabled = true;
            rice.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber3") == 3)
        {
            field3Button.GetComponent<tk2dSprite>().SetSprite(4);
            field3Button.GetComponent<BoxCollider2D>().enabled = true;
            rice.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber4") == 1)
        {
            field4Button.GetComponent<tk2dSprite>().SetSprite(14);
            field4Button.GetComponent<BoxCollider2D>().enabled = true;
            pumpkin.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber4") == 2)
        {
            field4Button.GetComponent<tk2dSprite>().SetSprite(27);
            field4Button.GetComponent<BoxCollider2D>().enabled = true;
            pumpkin.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber4") == 3)
        {
            field4Button.GetComponent<tk2dSprite>().SetSprite(4);
            field4Button.GetComponent<BoxCollider2D>().enabled = true;
            pumpkin.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber5") == 1)
        {
            field5Button.GetComponent<tk2dSprite>().SetSprite(14);
            field5Button.GetComponent<BoxCollider2D>().enabled = true;
            sunflower.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber5") == 2)
        {
            field5Button.GetComponent<tk2dSprite>().SetSprite(27);
            field5Button.GetComponent<BoxCollider2D>().enabled = true;
            sunflower.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber5") == 3)
        {
            field5Button.GetComponent<tk2dSprite>().SetSprite(4);
            field5Button.GetComponent<BoxCollider2D>().enabled = true;
            sunflower.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber6") == 1)
        {
            field6Button.GetComponent<tk2dSprite>().SetSprite(14);
            field6Button.GetComponent<BoxCollider2D>().enabled = true;
            cabbage.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber6") == 2)
        {
            field6Button.GetComponent<tk2dSprite>().SetSprite(27);
            field6Button.GetComponent<BoxCollider2D>().enabled = true;
            cabbage.GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefs.GetInt("levelNumber6") == 3)
        {
            field6Button.GetComponent<tk2dSprite>().SetSprite(4);
            field6Button.GetComponent<BoxCollider2D>().enabled = true;
            cabbage.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // ScreenToWorldPoint returns a Vector3, and assigning it to a Vector2 drops z. Camera.main
        // is the camera tagged MainCamera and must exist.
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A zero direction makes the cast a point test that reports the collider under mousePos,
        // if any. It runs every frame, whether or not there is a click.
        RaycastHit2D hit = Physics2D.Raycast(mousePos, Vector2.zero);

        // GetMouseButtonDown(0) is true only on the frame of the press, so holding the button does
        // not reload. Under Unity's default touch-to-mouse simulation, a tap counts too.
        if (Input.GetMouseButtonDown(0) && hit.collider != null)
        {
            // Each tag is tested in its own if, but a hit carries one tag, so at most one branch
            // runs per press.
            if (hit.transform.tag == "field1")
            {
                // At stage 3, a Harvester value of bought or rented loads scene 2 and an empty
                // value loads scene 3; any other stored text falls to the else and loads 2, as
                // does any other stage. GetString returns empty for a missing key, so a player who
                // never stored Harvester reaches scene 3.
                if ((PlayerPrefs.GetInt("levelNumber") == 3) && (PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented"))
                {
                    // field is set before LoadLevel so that the next scene can read it.
                    field = "field1";
                    // Every field click shows an ad before loading; wheatPressed below does not.
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    // LoadLevel with an int uses the build-settings index, so reordering scenes
                    // there changes what 2 and 3 open.
                    Application.LoadLevel(2);
                }

                else if ((PlayerPrefs.GetInt("levelNumber") == 3) && PlayerPrefs.GetString("Harvester") == string.Empty)
                {
                    field = "field1";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(3);
                }
                
                else {
                    field = "field1";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                
            }
            // field2 to field6 repeat field1's logic, each reading its own levelNumberN key but
            // the same shared Harvester key.
            if (hit.transform.tag == "field2")
            {
                if (PlayerPrefs.GetInt("levelNumber2") == 3 && (PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented"))
                {
                    field = "field2";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                else if (PlayerPrefs.GetInt("levelNumber2") == 3 && PlayerPrefs.GetString("Harvester") == string.Empty)
                {
                    field = "field2";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    // Example: levelNumber2 is 3 and Harvester was never stored, so it reads as
                    // empty and this branch loads scene 3 with field set to field2.
                    Application.LoadLevel(3);
                }
                
                else {
                    field = "field2";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                
            }
            if (hit.transform.tag == "field3")
            {
                if (PlayerPrefs.GetInt("levelNumber3") == 3 && (PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented"))
                {
                    field = "field3";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                else if (PlayerPrefs.GetInt("levelNumber3") == 3 && PlayerPrefs.GetString("Harvester") == string.Empty)
                {
                    field = "field3";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(3);
                }
                
                else
                {
                    field = "field3";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                
            }
            if (hit.transform.tag == "field4")
            {
                if (PlayerPrefs.GetInt("levelNumber4") == 3 && (PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented"))
                {
                    field = "field4";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                else if (PlayerPrefs.GetInt("levelNumber4") == 3 && PlayerPrefs.GetString("Harvester") == string.Empty)
                {
                    field = "field4";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(3);
                }
                
                else
                {
                    field = "field4";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                
            }
            if (hit.transform.tag == "field5")
            {
                if (PlayerPrefs.GetInt("levelNumber5") == 3 && (PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented"))
                {
                    field = "field5";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                else if (PlayerPrefs.GetInt("levelNumber5") == 3 && PlayerPrefs.GetString("Harvester") == string.Empty)
                {
                    field = "field5";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(3);
                }
                
                else
                {
                    field = "field5";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                
            }
            if (hit.transform.tag == "field6")
            {
                if (PlayerPrefs.GetInt("levelNumber6") == 3 && (PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented"))
                {
                    field = "field6";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                else if (PlayerPrefs.GetInt("levelNumber6") == 3 && PlayerPrefs.GetString("Harvester") == string.Empty)
                {
                    field = "field6";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(3);
                }
                
                else
                {
                    field = "field6";
                    Advertisement.Show();
                    loadingPanel.SetActive(true);
                    Application.LoadLevel(2);
                }
                
            }
            // backButton loads scene 0 without an ad and leaves field empty.
            if (hit.transform.tag == "backButton")
            {
                Application.LoadLevel(0);
            }
        }
	}
    /// <summary>
    /// Makes field1Button clickable with sprite 15 and shows hand1 instead of hand, whereas the
    /// other planting methods hide both hands.
    /// </summary>
    public void wheatPlacing()
    {
        hand.SetActive(false);
        hand1.SetActive(true);
        field1Button.GetComponent<tk2dSprite>().SetSprite(15);
        field1Button.GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Each planting method enables one field button with sprite index 15, a value Start never
    /// sets, and hides both hands. Once the button is enabled, a press on it in Update loads a
    /// scene.
    /// </summary>
    public void ricePlanting()
    {
        hand.SetActive(false);
        hand1.SetActive(false);
        field3Button.GetComponent<BoxCollider2D>().enabled=true;
        field3Button.GetComponent<tk2dSprite>().SetSprite(15);
    }
    public void pumpkinPlanting()
    {
        hand.SetActive(false);
        hand1.SetActive(false);
        field4Button.GetComponent<BoxCollider2D>().enabled = true;
        field4Button.GetComponent<tk2dSprite>().SetSprite(15);
    }
    public void cornPlanting()
    {
        hand.SetActive(false);
        hand1.SetActive(false);
        field2Button.GetComponent<BoxCollider2D>().enabled = true;
        field2Button.GetComponent<tk2dSprite>().SetSprite(15);
    }
    public void sunflowerPlanting()
    {
        hand.SetActive(false);
        hand1.SetActive(false);
        field5Button.GetComponent<BoxCollider2D>().enabled = true;
        field5Button.GetComponent<tk2dSprite>().SetSprite(15);
    }
    public void cabbagePlanting()
    {
        hand.SetActive(false);
        hand1.SetActive(false);
        field6Button.GetComponent<BoxCollider2D>().enabled = true;
        field6Button.GetComponent<tk2dSprite>().SetSprite(15);
    }
    /// <summary>
    /// Loads scene 2 for field1 directly, without the ad, the stage check or the Harvester check
    /// that Update applies.
    /// </summary>
    public void wheatPressed()
    {
        field = "field1";
        loadingPanel.SetActive(true);
        Application.LoadLevel(2);
    }
}
