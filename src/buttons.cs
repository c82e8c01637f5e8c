/*
 * Handles the game's UI buttons across scenes: menu navigation, scene loading, pause and resume,
 * control choice, watering, ploughing and the harvester store. Choices and money persist in
 * PlayerPrefs under keys such as TotalCoins, control and Harvester. Static flags such as
 * tractorOn, waterPressed and isAuto share state with other scripts, and Start resets them because
 * statics survive scene loads. Start also requests interstitial ads and, in scene 0, seeds default
 * prefs. The carousel arrow hiding runs only in scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ChartboostSDK;
public class buttons : MonoBehaviour 
{
    //Declaring Objects For water
    public GameObject water1, water2, water3, water4;

	/// <summary>
	/// Reset to 150 in every Start, so a value changed in one scene does not carry into the next.
	/// </summary>
	public static float levelScore = 150f; 

	public GameObject[] wheatMenu;


	/// <summary>
	/// Scene index used by pressNextLevel; being static, it keeps counting across scene loads.
	/// </summary>
	public static int levelN; 

	public GameObject[] allCubes; 
	public GameObject[] allTractors;

	/// <summary>
	/// Indices into allTractors for the carousel. After any pressedNext, previous equals current
	/// minus one. The starting 3 is never used because pressedPrevious needs current above 0.
	/// </summary>
	public int current, next = 1, previous = 3;

	public GameObject previousButton,nextButton , controlSelectionPanel , wateringObject ,pausePanel , MainPanel;
	public GameObject[] wateringObjects;

	public static bool tractorOn;

	public GameObject control1 , control2 , plowButton;

	public Text Score;

	public static bool waterPressed;

	public GameObject StorePanel , SellingMenu;

	public static bool storeOnMenu;


	public Text instructonToTap;

	public GameObject rentSuccessful , purchaseSuccessful, PurchaseFailed;

	public static bool isAuto;

	public  GameObject autoCompleteButton;

    void Start()
	{
        //Admob fullscreen Show
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();

        //Heyzap Full screen Show
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",0);
        UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
        Heyzap.HZInterstitialAd.Fetch();

        //Chartboost Full screen Show
        Chartboost.showInterstitial(CBLocation.Default);

    isAuto = false;
        levelScore = 150f;

		if(Application.loadedLevel == 0)
		{
			GoogleMobileAdsDemoScript.instance.RequestNativeExpressAdView();
			Invoke("ShowNative" , 0.5f);

            // Grants 500 starting coins only when both the coin balance and the Played flag are
            // still 0.
            if(PlayerPrefs.GetInt("TotalCoins") == 0 && PlayerPrefs.GetInt("Played")==0)
			{
				PlayerPrefs.SetInt("TotalCoins", 500);
			}

			Score.text = PlayerPrefs.GetInt("TotalCoins")+"";


			// Defaults to arrow controls when no choice was saved; resumePressed shows a control
			// panel only for arrow or aircraft.
			if(PlayerPrefs.GetString("control") == string.Empty)
			{
				PlayerPrefs.SetString("control","arrow");
			}

			wheatMenu = GameObject.FindGameObjectsWithTag ("cuttingReady");

			// Time.timeScale persists across scene loads, so a game left paused would stay frozen
			// here without this.
			Time.timeScale = 1;

			// The menu wheat sprites are shown, but their colliders are off so they cannot be
			// clicked.
			for (int i = 0; i < wheatMenu.Length; i++)
			{
				wheatMenu[i].GetComponent<BoxCollider>().enabled = false;

				wheatMenu[i].GetComponent<SpriteRenderer>().enabled = true;



			}

		}

        // This static flag survives scene loads, so it is cleared here and the plough stays off
        // until pressedPlough.
        tractorOn = false;

	}

  	

	void Update ()
	{
		// At either end of the carousel (index 0 or 3) the matching arrow is hidden; the opposite
		// press shows it again.
		if(current == 0 && Application.loadedLevel == 1)
		{
			previousButton.SetActive(false);
		}

		if(current == 3 && Application.loadedLevel == 1)
		{
			nextButton.SetActive(false);
		}
	}

	public void pressNextLevel()
	{
		// Cycles 0, 1, 2: from 2 it becomes 3, wraps to 0 and loads scene 0.
		levelN ++;

		if(levelN > 2)
		{
			levelN = 0;
		}


		Application.LoadLevel(levelN);
	}

	public void pressExit()
	{
		Application.Quit();
	}

	public void pausePressed()
	{

        pausePanel.SetActive(true);

        // Use Heyzap if an ad is available. If not, use Unity ads
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }
        else
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }

        // A zero time scale freezes physics and time-based updates until resumePressed restores 1.
        Time.timeScale = 0;

		MainPanel.SetActive(false);

		control1.SetActive(false);
		control2.SetActive(false);

	}

	public void ratePressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.plough.farming.game");
	}

	public void morePressed()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	public void pressedPlough()
	{

			plowButton.SetActive(false);
		instructonToTap.text = string.Empty;

			// Ploughing starts by enabling the collider and animator on the scene object named
			// Plough.
			GameObject.Find("Plough").GetComponent<BoxCollider>().enabled = true;

			GameObject.Find("Plough").GetComponent<Animator>().enabled = true;

		tractorOn= true;

		Debug.Log("Plough In");
		
	}

	public void levelCompletePressed()
	{
		Application.LoadLevel(1);


	}

	public void playButton()
	{
		// Loads the next scene by build index, then shows the ready interstitial and requests
		// another for later.
		Application.LoadLevel(Application.loadedLevel + 1);

		//Admob fullscreen Show
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	}

	public void rateButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.plough.farming.game");
	}

	public void privacyButton()
	{
		Application.OpenURL("http://studio.example/privacy.htm");
	}

	public void moreButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	public void resumePressed()
	{

		pausePanel.SetActive(false);

		Time.timeScale = 1;

		MainPanel.SetActive(true);

		// aircraft shows control1 and arrow shows control2; any other stored value leaves both
		// hidden.
		if(PlayerPrefs.GetString("control") == "aircraft")
		{
			control1.SetActive(true);
			control2.SetActive(false);
		}

		if(PlayerPrefs.GetString("control") == "arrow")
		{
			control1.SetActive(false);
			control2.SetActive(true);
		}

		
	}

	public void restartPressed()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public void menuPressed()
	{
		Application.LoadLevel(0);
		GoogleMobileAdsDemoScript.instance.RequestNativeExpressAdView();
		Invoke("ShowNative" , 0.5f);
		GoogleMobileAdsDemoScript.instance.HideNativeExpressAdView();
	}

	public void backPressed()
	{
		MainPanel.SetActive(true);

		controlSelectionPanel.SetActive(false);
	}

	public void pressedPrevious()
	{
		// Example: current 2, previous 1. Tractor 2 slides right to x -166 and tractor 1 slides to
		// the centre at -350. Then next becomes 2, current 1 and previous 0.
		if (current > 0)
		{
			nextButton.SetActive(true);
			
			Debug.Log("allOnPreviousPressed");
			
			iTween .MoveTo (allTractors [current], iTween.Hash("x" ,-166f , "speed" , 40f , "easetype" , iTween.EaseType.linear));
			iTween .MoveTo (allTractors [previous], iTween.Hash("x" , -350f , "speed" , 40f , "easetype" , iTween.EaseType.linear));
			
			
			
			
			next = current;
			
			current--;
			
			previous--;
			
			
		}
	}
	
	public void pressedNext()
	{
		// Example: current 0, next 1. Tractor 0 slides off to x -650 and tractor 1 slides to the
		// centre at -350. Then previous becomes 0, current 1 and next 2. next stops at 3, the last
		// index used.
		if (next <= 3)
		{
			
			previousButton.SetActive(true);
			
			
			
			Debug.Log("allOnNextPressed");
			
			iTween .MoveTo (allTractors [current], iTween.Hash("x" ,-650f , "speed" , 40f , "easetype" , iTween.EaseType.linear));
			iTween .MoveTo (allTractors [next], iTween.Hash("x" , -350f , "speed" , 40f , "easetype" , iTween.EaseType.linear));
			
			
			
			previous = current;
			
			current++;
			
			next++;
			
			
		}
	}

	public void settingsPressed()
	{
		MainPanel.SetActive(false);

		controlSelectionPanel.SetActive(true);
	}

	public void airCraftControl()
	{
		MainPanel.SetActive(true);

		controlSelectionPanel.SetActive(false);

		PlayerPrefs.SetString("control" , "aircraft");

		Debug.Log(PlayerPrefs.GetString("control"));
	}

	public void arrowControl()
	{
		MainPanel.SetActive(true);

		controlSelectionPanel.SetActive(false);
		
		PlayerPrefs.SetString("control" , "arrow");

		Debug.Log(PlayerPrefs.GetString("control"));
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		Debug.Log (this.gameObject.name + " Was Clicked.");
	}

	public void wateringButtonPressed()
	{

		// Watering Button = Used To Water The Plants
		if (wateringPlants.counter <= 16 )
		{
			waterPressed = true;
		}
		else
		{
			waterPressed = false;
		}

		Debug.Log("asdaazWater");
		
		// field1 to field6 map to wateringObjects 0 to 5, so the array needs six entries; an
		// unknown field activates nothing.
		if(selectionOfField.field == "field1")
		{
			wateringObjects[0].SetActive(true);

		}

		if(selectionOfField.field == "field2")
		{
			wateringObjects[1].SetActive(true);
		}

		
		if(selectionOfField.field == "field3")
		{
			wateringObjects[2].SetActive(true);
		}

		
		if(selectionOfField.field == "field4")
		{
			wateringObjects[3].SetActive(true);
		}

		if(selectionOfField.field == "field5")
		{
			wateringObjects[4].SetActive(true);
		}

		if(selectionOfField.field == "field6")
		{
			wateringObjects[5].SetActive(true);
		}

	}

	public void wateringButtonNotPressed()
	{
		waterPressed = false;
	}

	public void levelComplete()
	{
		// && binds tighter than ||, so each field is checked against its own progress key:
		// levelNumber for field1, and levelNumber2 to levelNumber6 for the others. Stage 4 reloads
		// the current scene.
		if(selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 4 || selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 4 || selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 4|| selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 4 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 4|| selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 4)
		{
			Application.LoadLevel(Application.loadedLevel);
		}

		// Stage 3 needs a bought or rented harvester; without one the store opens instead of
		// reloading. Any other stage reloads the scene.
		if(selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 3 || selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 3 || selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 3 || selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 3 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 3 || selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 3)
		{

			Debug.Log("comp3 " +  PlayerPrefs.GetString("Harvester"));
			if(PlayerPrefs.GetString("Harvester") == "bought" || PlayerPrefs.GetString("Harvester") == "rented")
			{
				Debug.Log("comp2");
				Application.LoadLevel(Application.loadedLevel);

			}
			else
			{
				Debug.Log("comp");
				StorePanel.SetActive(true);

			}
			
		}

		else
		{
			Debug.Log("comp1");
			Application.LoadLevel(Application.loadedLevel);
		}
		
	}

	public void storeOpen()
	{
		StorePanel.SetActive(true);
	}

	public void rentHarvester()
	{
		// Renting costs 500 coins and is skipped if the harvester is already rented; for example,
		// 800 coins leaves 300.
		if(PlayerPrefs.GetInt("TotalCoins") >= 500 && PlayerPrefs.GetString("Harvester") != "rented")
		{
			PlayerPrefs.SetString("Harvester" , "rented");

			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 500);

			rentSuccessful.SetActive(true);

			Debug.Log("rentSuccessfull");
		}

		else if(PlayerPrefs.GetInt("TotalCoins") != 500)
		{
			Debug.Log("rentFailed");

			PurchaseFailed.SetActive(true);
		}
	}

	public void purchaseHarvester()
	{
		// Buying costs 5000 coins, so 6200 coins leaves 1200; a bought harvester blocks a repeat
		// purchase.
		if(PlayerPrefs.GetInt("TotalCoins") >= 5000 && PlayerPrefs.GetString("Harvester") != "bought")
		{
			PlayerPrefs.SetString("Harvester" , "bought");

			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 5000);
			
			purchaseSuccessful.SetActive(true);
			
			Debug.Log("PurchasedSuccessful");
		}

		else if(PlayerPrefs.GetInt("TotalCoins") != 5000)
		{
			Debug.Log("PurchasedFailed");

			PurchaseFailed.SetActive(true);
		}
	}

	public void storeClosed()
	{
		StorePanel.SetActive(false);
	}

	/// <summary>
	/// Called through Invoke half a second after the native ad request, from Start and menuPressed.
	/// </summary>
	void ShowNative()
	{
		GoogleMobileAdsDemoScript.instance.ShowNativeExpressAdView();
	}

}
