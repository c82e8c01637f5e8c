/*
 * Drives one farm-field scene through a five-stage cycle stored per field in PlayerPrefs: 0 plow,
 * 1 seed, 2 water, 3 harvest, 4 sell. Start reads the stage key for the field named by
 * selectionOfField.field ("levelNumber" for field1, "levelNumber2" to "levelNumber6" for field2 to
 * field6) and shows only the tools, crop planes and tagged tiles that stage needs. OnTriggerEnter
 * counts the tiles the vehicle drives over, retags each so it counts once, and widens a progress
 * bar. Update compares those counters with their targets, writes the next stage value and shows
 * the completion UI. In the sell stage, a shop trigger fades the screen out and loads another
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource and a BoxCollider on the same object, and an active scene object named
/// progressbar with a RectTransform.
/// </summary>
public class ColliderDetectionForMesh : MonoBehaviour {

	/// <summary>
	/// Start fills this with every active object tagged "field", replacing any inspector value;
	/// these are the tiles counted by fieldCount while plowing.
	/// </summary>
	public GameObject[] field;
	/// <summary>
	/// Start fills this with objects tagged "seed". They are the seeding tiles in stage 1, and for
	/// field2 they also become the harvest items in stage 3.
	/// </summary>
	public GameObject[] seed;
	/// <summary>
	/// Start fills this with objects tagged "cuttingReady", the harvest items for every field
	/// except field2. For field1 and field3 they draw with a SpriteRenderer, and for the other
	/// fields with a MeshRenderer.
	/// </summary>
	public GameObject[] wheatSeed;
	/// <summary>
	/// Per-scene counts of plow and seed tiles entered. A tile adds one at most, because
	/// OnTriggerEnter retags it on entry.
	/// </summary>
	public int fieldCount,seedCount;
	/// <summary>
	/// Remaining harvest count, lowered by one per harvested item; Update treats 1 or less as the
	/// harvest being done. Being static, it keeps its value across scene loads.
	/// </summary>
	public static float cuttedwheat;
	public GameObject levelComplete;
	/// <summary>
	/// Scene objects that Start and SellingItems switch on or off to match the current stage.
	/// </summary>
	public GameObject plowTool,seedingTool,airfcraftControl,arrowControl,carsPakage,wateringButton,seedsForPumpkin,tractor,harvester,tractorwheel1,tractorwheel2,
	tractorwheel3,tractorwheel4,pumpkinAndCabbgeHarvester,percentage;
	public float levelScore=150;
	int harvestedValue;
	/// <summary>
	/// Set true on the first harvest hit and reset in Start.
	/// </summary>
	public static bool arrowDisable;
	public GameObject DustParticles,arrow;
	public AudioClip tractorOn,TractorRunning,TractorOff;
	AudioSource audio;
	/// <summary>
	/// The progress bar. Its width grows with each counted tile and, while watering, with every
	/// frame the button is held.
	/// </summary>
	RectTransform objectRectTransform;
	public float percent;
	/// <summary>
	/// This class only reads these. fieldQuantity, seedBeforeQuantity and seedQuantity divide the
	/// bar per stage, and seedBeforeQuantity is also the seed count that ends seeding.
	/// </summary>
	public static float seedQuantity,fieldQuantity,seedBeforeQuantity;
	/// <summary>
	/// One crop plane per field. The W variants are shown only in the watering stage.
	/// </summary>
	public GameObject wheatPlane, cornPlane, ricePlane, sugarCanePlane, cabbagePlane, pumpkinPlane,wheatWPlane, cornWPlane, riceWPlane, sugarWCanePlane, cabbageWPlane, pumpkinWPlane;
	/// <summary>
	/// stars and stars1 are shown together with levelComplete on every stage completion in Update.
	/// </summary>
	public GameObject mainPanel,loadingPanel,SellingPoint,fadeInPanel,stars,stars1;
	/// <summary>
	/// Number of frames the water button has been held; each frame's value is added to the bar
	/// width.
	/// </summary>
	public int counter;
	public static int assignedScore;
	public Text instruction,instructionToTap;
	public static bool isLevelCompleted;
	/// <summary>
	/// The target the arrow turns toward. Update looks it up by name until it is found.
	/// </summary>
	public GameObject gos_arrowPositions;

	/// <summary>
	/// Shows two prompts three seconds apart, then clears the text. WaitForSeconds runs on scaled
	/// time, so it stalls while Time.timeScale is 0.
	/// </summary>
	IEnumerator textInstructions() {
		instruction.text="'Drive Tractor\nto the field'";
		yield return new WaitForSeconds(3);
		instruction.text="'Follow the\nred arrow'";
		yield return new WaitForSeconds(3);
		instruction.text=string.Empty;
	}
	void Start () {
		// Static flags survive scene loads, so they are reset here before this scene's stage is
		// set up.
		isLevelCompleted=false;
		// Harvest completion on field4 sets the time scale to 0, and that value carries across
		// scene loads. Without this reset, the scene and every WaitForSeconds in it would stay
		// frozen.
		Time.timeScale=1;
		// Precondition: an active object named progressbar with a RectTransform must exist when
		// Start runs.
		objectRectTransform=GameObject.Find("progressbar").GetComponent<RectTransform>();
		audio =gameObject.GetComponent<AudioSource>();
		arrowDisable=false;
		Debug.Log(PlayerPrefs.GetInt("levelNumber4"));
		// Picks the control scheme saved in PlayerPrefs. Any other value leaves both controls as
		// they were set in the scene.
		if(PlayerPrefs.GetString("control")=="aircraft")
		{
			
			airfcraftControl.SetActive(true);
			arrowControl.SetActive(false);
		}
		if(PlayerPrefs.GetString("control")=="arrow"){
			
			airfcraftControl.SetActive(false);
			arrowControl.SetActive(true);
		}
		// These lookups must run before the stage branches below, which index the arrays. Inactive
		// objects are not returned by FindGameObjectsWithTag.
		field=GameObject.FindGameObjectsWithTag("field");
		seed=GameObject.FindGameObjectsWithTag("seed");
		wheatSeed=GameObject.FindGameObjectsWithTag("cuttingReady");

		// Stage 1 (seeding). There is one branch per field, and each matches only when the chosen
		// field and its own key agree, so at most one stage block in Start runs. Here & on two
		// bools evaluates both sides and gives the same result as &&.
		if(PlayerPrefs.GetInt("levelNumber")==1&selectionOfField.field=="field1"){   //for next level(level six)
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Seed";
			plowTool.SetActive(false);
			seedingTool.SetActive(true);
			wheatPlane.SetActive(true);

			// Plow tiles are hidden and their colliders disabled so the vehicle no longer counts
			// them. Seed tiles keep their colliders for OnTriggerEnter.
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}

			for(int j=0;j<=seed.Length-1;j++){
				// Only field1 and field3 stretch the seed tiles in this stage.
				seed[j].transform.localScale=new Vector3(1f,1.5f,1);
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<SpriteRenderer>().enabled=false;
			}

		}
		//for next level(level six)
		if(PlayerPrefs.GetInt("levelNumber2")==1&selectionOfField.field=="field2"){
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Seed";
			plowTool.SetActive(false);
			seedingTool.SetActive(true);
			cornPlane.SetActive(true);
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			// For field2, field4, field5 and field6 the crops draw with a MeshRenderer, so these
			// loops switch that component off rather than a SpriteRenderer.
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}
		}
		//for next level(level six)
		if(PlayerPrefs.GetInt("levelNumber3")==1&selectionOfField.field=="field3"){
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Seed";
			plowTool.SetActive(false);
			seedingTool.SetActive(true);
			ricePlane.SetActive(true);
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].transform.localScale=new Vector3(1f,1.5f,1);
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<SpriteRenderer>().enabled=false;
			}
		}
		//for next level(level six)
		if(PlayerPrefs.GetInt("levelNumber4")==1&selectionOfField.field=="field4"){
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Seed";
			plowTool.SetActive(false);
			seedingTool.SetActive(true);
			pumpkinPlane.SetActive(true);
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}
		//for next level(level six)
		if(PlayerPrefs.GetInt("levelNumber5")==1&selectionOfField.field=="field5"){
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Seed";
			plowTool.SetActive(false);
			seedingTool.SetActive(true);
			sugarCanePlane.SetActive(true);
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}
		//for next level(level six)
		if(PlayerPrefs.GetInt("levelNumber6")==1&selectionOfField.field=="field6"){
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Seed";
			plowTool.SetActive(false);
			seedingTool.SetActive(true);
			cabbagePlane.SetActive(true);
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}
		

		// Stage 0 (plowing). Field tiles get colliders but stay hidden until OnTriggerEnter
		// reveals each one the vehicle crosses. Seed tiles and crops are hidden and their
		// colliders disabled.
		if(PlayerPrefs.GetInt("levelNumber")==0&selectionOfField.field=="field1"){
			StartCoroutine("textInstructions");
			instructionToTap.text="Tap to Plow";
			plowTool.SetActive(true);
			seedingTool.SetActive(false);
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=true;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<SpriteRenderer>().enabled=false;
			}

		}
		// Unlike field1, field2 to field6 leave the field tiles as they were placed in the scene
		// at this stage.
		if(PlayerPrefs.GetInt("levelNumber2")==0&selectionOfField.field=="field2"){
			StartCoroutine("textInstructions");
			plowTool.SetActive(true);
			seedingTool.SetActive(false);
			instructionToTap.text="Tap to Plow";
			
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}
		if(PlayerPrefs.GetInt("levelNumber3")==0&selectionOfField.field=="field3"){
			StartCoroutine("textInstructions");
			plowTool.SetActive(true);
			seedingTool.SetActive(false);
			instructionToTap.text="Tap to Plow";
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<SpriteRenderer>().enabled=false;
			}

		}
		if(PlayerPrefs.GetInt("levelNumber4")==0&selectionOfField.field=="field4"){
			StartCoroutine("textInstructions");
			plowTool.SetActive(true);
			seedingTool.SetActive(false);
			instructionToTap.text="Tap to Plow";
			Debug.Log("PlayerPrefs.GetInt (levelNumber"+PlayerPrefs.GetInt("levelNumber"));
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}
		if(PlayerPrefs.GetInt("levelNumber5")==0&selectionOfField.field=="field5"){
			StartCoroutine("textInstructions");
			plowTool.SetActive(true);
			seedingTool.SetActive(false);
			instructionToTap.text="Tap to Plow";
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}
		if(PlayerPrefs.GetInt("levelNumber6")==0&selectionOfField.field=="field6"){
			StartCoroutine("textInstructions");
			plowTool.SetActive(true);
			seedingTool.SetActive(false);
			instructionToTap.text="Tap to Plow";
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=false;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=false;
			}

		}

		// Stage 3 (harvest). The tractor and its wheels are swapped for a harvester, and the
		// tagged crops are shown with colliders so driving over them harvests them.
		if(PlayerPrefs.GetInt("levelNumber")==3&selectionOfField.field=="field1"){
			StartCoroutine("textInstructions");
			
			tractor.SetActive(false);
			harvester.SetActive(true);
			tractorwheel1.SetActive(false);
			instructionToTap.text="Tap to Harvest";
			tractorwheel2.SetActive(false);
			tractorwheel3.SetActive(false);
			tractorwheel4.SetActive(false);
			wheatPlane.SetActive(true);
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=true;
				wheatSeed[k].GetComponent<SpriteRenderer>().enabled=true;
			}
		}
		if(PlayerPrefs.GetInt("levelNumber2")==3&selectionOfField.field=="field2"){
			StartCoroutine("textInstructions");
			
			tractor.SetActive(false);
			harvester.SetActive(true);
			tractorwheel1.SetActive(false);
			tractorwheel2.SetActive(false);
			tractorwheel3.SetActive(false);
			tractorwheel4.SetActive(false);
			cornPlane.SetActive(true);
			instructionToTap.text="Tap to Harvest";

			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			// For field2 the seed tiles themselves become the crops: they are enlarged, made
			// visible and retagged cuttingReady, so OnTriggerEnter's harvest branch takes them.
			// The wheatSeed array was filled before this retag, so it does not hold them.
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=true;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
				seed[j].transform.localScale=new Vector3(120f,120f,120f);
				seed[j].tag="cuttingReady";
			}
		}
		if(PlayerPrefs.GetInt("levelNumber3")==3&selectionOfField.field=="field3"){
			StartCoroutine("textInstructions");
			tractor.SetActive(false);
			harvester.SetActive(true);
			tractorwheel1.SetActive(false);
			tractorwheel2.SetActive(false);
			tractorwheel3.SetActive(false);
			tractorwheel4.SetActive(false);
			ricePlane.SetActive(true);
			instructionToTap.text="Tap to Harvest";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=true;
				wheatSeed[k].GetComponent<SpriteRenderer>().enabled=true;
			}
		}
		// Field4 and field6 use their own harvester and hide the regular one.
		if(PlayerPrefs.GetInt("levelNumber4")==3&selectionOfField.field=="field4"){
			StartCoroutine("textInstructions");
			tractor.SetActive(false);
			harvester.SetActive(false);
			pumpkinAndCabbgeHarvester.SetActive(true);

			tractorwheel1.SetActive(false);
			tractorwheel2.SetActive(false);
			tractorwheel3.SetActive(false);
			tractorwheel4.SetActive(false);
			pumpkinPlane.SetActive(true);
			instructionToTap.text="Tap to Harvest";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=true;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=true;
			}
		}
		if(PlayerPrefs.GetInt("levelNumber5")==3&selectionOfField.field=="field5"){
			StartCoroutine("textInstructions");
			tractor.SetActive(false);
			harvester.SetActive(true);
			tractorwheel1.SetActive(false);
			tractorwheel2.SetActive(false);
			tractorwheel3.SetActive(false);
			tractorwheel4.SetActive(false);
			sugarCanePlane.SetActive(true);
			instructionToTap.text="Tap to Harvest";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=true;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=true;
			}
		}
		if(PlayerPrefs.GetInt("levelNumber6")==3&selectionOfField.field=="field6"){
			StartCoroutine("textInstructions");
			tractor.SetActive(false);
			harvester.SetActive(false);
			pumpkinAndCabbgeHarvester.SetActive(true);
			tractorwheel1.SetActive(false);
			tractorwheel1.SetActive(false);
			tractorwheel2.SetActive(false);
			tractorwheel3.SetActive(false);
			tractorwheel4.SetActive(false);
			cabbagePlane.SetActive(true);
			instructionToTap.text="Tap to Harvest";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=false;
			}
			for(int k=0;k<=wheatSeed.Length-1;k++){
				wheatSeed[k].GetComponent<BoxCollider>().enabled=true;
				wheatSeed[k].GetComponent<MeshRenderer>().enabled=true;
			}
		}

// for watering fields from level 5--------

		if(PlayerPrefs.GetInt("levelNumber")==2&selectionOfField.field=="field1"){
			// Stage 2 (watering). Both driving controls and the main panel are hidden and the
			// water button is shown. Seeds stay visible with their colliders off, so progress
			// comes only from the held button in Update.
			arrowControl.SetActive(false);
			airfcraftControl.SetActive(false);
			wateringButton.SetActive(true);
			wheatWPlane.SetActive(true);
			mainPanel.SetActive(false);
			instruction.text=string.Empty;
			instructionToTap.text="Tap and hold\nto Water";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
			}
			carsPakage.SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelNumber2")==2&selectionOfField.field=="field2"){
			arrowControl.SetActive(false);
			airfcraftControl.SetActive(false);	
			wateringButton.SetActive(true);
			cornWPlane.SetActive(true);
			mainPanel.SetActive(false);
			instruction.text=string.Empty;
			instructionToTap.text="Tap and hold\nto Water";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
			}
			carsPakage.SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelNumber3")==2&selectionOfField.field=="field3"){
			arrowControl.SetActive(false);
			airfcraftControl.SetActive(false);
			wateringButton.SetActive(true);
		riceWPlane.SetActive(true);
			mainPanel.SetActive(false);
			instruction.text=string.Empty;
			instructionToTap.text="Tap and hold\nto Water";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
			}
			carsPakage.SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelNumber4")==2&selectionOfField.field=="field4"){
			arrowControl.SetActive(false);
			airfcraftControl.SetActive(false);
		wateringButton.SetActive(true);
		pumpkinWPlane.SetActive(true);
			mainPanel.SetActive(false);
			instruction.text=string.Empty;
			instructionToTap.text="Tap and hold\nto Water";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
			}
			carsPakage.SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelNumber5")==2&selectionOfField.field=="field5"){
			arrowControl.SetActive(false);
			airfcraftControl.SetActive(false);
			wateringButton.SetActive(true);
			sugarWCanePlane.SetActive(true);
			mainPanel.SetActive(false);
			instruction.text=string.Empty;
			instructionToTap.text="Tap and hold\nto Water";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
			}
			carsPakage.SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelNumber6")==2&selectionOfField.field=="field6"){
			arrowControl.SetActive(false);
			airfcraftControl.SetActive(false);
			wateringButton.SetActive(true);
		cabbageWPlane.SetActive(true);
			mainPanel.SetActive(false);
			instruction.text=string.Empty;
			instructionToTap.text="Tap and hold\nto Water";
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<BoxCollider>().enabled=false;
				seed[j].GetComponent<MeshRenderer>().enabled=true;
			}
			carsPakage.SetActive(false);
		}

		// Runs the selling check once now as well; Update repeats it every frame.
		SellingItems();



	}
	//Checking conditions for selling crops---

	public void SellingItems(){
		// Stage 4 (selling) for the chosen field. Tiles and tools are hidden, and this object's
		// BoxCollider is enabled so it can raise trigger events with the sellingShop object.
		if((selectionOfField.field=="field1"&&PlayerPrefs.GetInt("levelNumber")==4)||
			(selectionOfField.field=="field2"&&PlayerPrefs.GetInt("levelNumber2")==4)||
			(selectionOfField.field=="field3"&&PlayerPrefs.GetInt("levelNumber3")==4)||
			(selectionOfField.field=="field4"&&PlayerPrefs.GetInt("levelNumber4")==4)||
			(selectionOfField.field=="field5"&&PlayerPrefs.GetInt("levelNumber5")==4)||
			(selectionOfField.field=="field6"&&PlayerPrefs.GetInt("levelNumber6")==4)){
			// The coroutine is started by name, so renaming seelingText only shows up as a failure
			// at run time.
			StartCoroutine("seelingText");
			for(int i=0;i<=field.Length-1;i++){
				field[i].GetComponent<MeshRenderer>().enabled=false;
				field[i].GetComponent<BoxCollider>().enabled=false;
			}
			for(int j=0;j<=seed.Length-1;j++){
				seed[j].GetComponent<MeshRenderer>().enabled=false;
				seed[j].GetComponent<BoxCollider>().enabled=false;
			}







			SellingPoint.SetActive(true);
			gameObject.GetComponent<BoxCollider>().enabled=true;
			plowTool.SetActive(false);
			seedingTool.SetActive(false);
			mainPanel.SetActive(false);
		}
	}

	IEnumerator seelingText(){
		instruction.text="Follow the \n red arrow";
		yield return new WaitForSeconds(5);
		instruction.text=string.Empty;
	}


	/// <summary>
	/// Plays the start clip, then after five seconds switches the same AudioSource to the running
	/// clip.
	/// </summary>
	IEnumerator AudiosHandling() {
		Debug.Log("audioPlayed");
		// This flag is cleared before the first yield, so in the same frame Update stops starting
		// new copies of this coroutine. One press therefore plays the sequence once.
		buttons.tractorOn=false;
		audio.clip = tractorOn;
		audio.Play ();
		yield return new WaitForSeconds (5f);
		audio.clip = TractorRunning;
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		if(buttons.tractorOn){
			StartCoroutine("AudiosHandling");
		}
		// Called every frame, so the selling setup is reapplied for as long as the stored stage is
		// 4.
		SellingItems();
		// Retried every frame until an active object named arrowPositions exists.
		if(gos_arrowPositions==null){
			gos_arrowPositions=GameObject.Find("arrowPositions");
		}
		// While watering is held, counter rises by one per frame and is added to the width, so
		// growth speeds up. After three frames the bar is 1+2+3 = 6 units wider.
		if(buttons.waterPressed){
			counter++;
			objectRectTransform.sizeDelta=new Vector2(objectRectTransform.rect.width+counter,objectRectTransform.rect.height);
		}
		// This block and the next test opposite conditions, so together they turn the arrow toward
		// the target on every frame in which it is found.
		if(PlayerPrefs.GetInt("levelNumber")!=4&&PlayerPrefs.GetInt("levelNumber2")!=4&&
			PlayerPrefs.GetInt("levelNumber3")!=4&&PlayerPrefs.GetInt("levelNumber4")!=4&&
			PlayerPrefs.GetInt("levelNumber5")!=4&&PlayerPrefs.GetInt("levelNumber6")!=4){
			if(gos_arrowPositions!=null){
				arrow.transform.LookAt(gos_arrowPositions.transform.position);	
			}
		}
			
		
		if(PlayerPrefs.GetInt("levelNumber")==4||PlayerPrefs.GetInt("levelNumber2")==4||
			PlayerPrefs.GetInt("levelNumber3")==4||PlayerPrefs.GetInt("levelNumber4")==4||
			PlayerPrefs.GetInt("levelNumber5")==4||PlayerPrefs.GetInt("levelNumber6")==4){
			if(gos_arrowPositions!=null){
				arrow.transform.LookAt(gos_arrowPositions.transform.position);	
			}
		}
		
		// Plowing ends at 620 counted tiles for field1, field2, field3, field5 and field6. Because
		// these checks run every frame, the key is rewritten on each frame while the count holds.
		if(fieldCount>=620){  //complete field plowing  aircraft and arrow control different level 4 and 6 ---------------->
			if(selectionOfField.field=="field1"){
				PlayerPrefs.SetInt("levelNumber",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field2"){
				PlayerPrefs.SetInt("levelNumber2",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field3"){
				PlayerPrefs.SetInt("levelNumber3",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field5"){
				PlayerPrefs.SetInt("levelNumber5",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field6"){
				PlayerPrefs.SetInt("levelNumber6",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}

		}
		//for level four and six
		if(fieldCount>=200){
			// At 200 tiles, field4 and field6 both reach stage 1. Field6 also appears in the 620
			// check above, so it completes at 200, the lower of the two.
			if(selectionOfField.field=="field4"){
				PlayerPrefs.SetInt("levelNumber4",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field6"){
				PlayerPrefs.SetInt("levelNumber6",1);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			
		}
		//upto here----//

		if(seedCount>=seedBeforeQuantity){  // comoplete seeding all event after complete field
			// Seeding is done once seedCount reaches the static target, compared as a float. For
			// example, with a target of 80, the 80th seed tile sets stage 2.
			if(selectionOfField.field=="field1"){
				PlayerPrefs.SetInt("levelNumber",2);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;

			}
			if(selectionOfField.field=="field2"){
				PlayerPrefs.SetInt("levelNumber2",2);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field3"){
				PlayerPrefs.SetInt("levelNumber3",2);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field4"){
				PlayerPrefs.SetInt("levelNumber4",2);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field5"){
				PlayerPrefs.SetInt("levelNumber5",2);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field6"){
				PlayerPrefs.SetInt("levelNumber6",2);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
		}

		// The harvest counts cuttedwheat down and this check fires at 1, so with 40 items it fires
		// after the 39th. The check runs every frame whatever the stage, so cuttedwheat must
		// already hold the crop count whenever this scene runs.
		if(cuttedwheat<=1){//All set complete seed ,water and harvest all
			if(selectionOfField.field=="field1"){
				PlayerPrefs.SetInt("levelNumber",4);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field2"){
				PlayerPrefs.SetInt("levelNumber2",4);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field3"){
				PlayerPrefs.SetInt("levelNumber3",4);
				stars.SetActive(true);
				stars1.SetActive(true);
				isLevelCompleted=true;
				levelComplete.SetActive(true);	
			}
			if(selectionOfField.field=="field4"){
				PlayerPrefs.SetInt("levelNumber4",4);
				stars.SetActive(true);
				stars1.SetActive(true);
				// Only field4 pauses the game on harvest completion. Start restores the time scale
				// the next time this script starts.
				Time.timeScale=0;
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field5"){
				PlayerPrefs.SetInt("levelNumber5",4);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
			if(selectionOfField.field=="field6"){
				PlayerPrefs.SetInt("levelNumber6",4);
				stars.SetActive(true);
				stars1.SetActive(true);
				levelComplete.SetActive(true);
				isLevelCompleted=true;
			}
		}
	}






	/// <summary>
	/// Each branch retags the hit object "changed", so later branches in this call and later
	/// entries do not count it again. Each counted tile widens the bar by 381 divided by that
	/// stage's target, so reaching the full target adds 381 in total. For example, 127 plow tiles
	/// add 3 each.
	/// </summary>
	void OnTriggerEnter(Collider col){//detect triggers in plowing and seeding and harvesting stuff
		if(col.transform.tag=="field"){
			percent=381/fieldQuantity;
			objectRectTransform.sizeDelta=new Vector2(objectRectTransform.rect.width+percent,objectRectTransform.rect.height);
			DustParticles.SetActive(true);
			col.transform.GetComponent<MeshRenderer>().enabled=true;
			col.transform.tag="changed";
			fieldCount=fieldCount+1;

		}

		// A seed hit shows the tile's mesh as planted and counts toward seedBeforeQuantity.
		if(col.transform.tag=="seed") {
			percent=381/seedBeforeQuantity;
			objectRectTransform.sizeDelta=new Vector2(objectRectTransform.rect.width+percent,objectRectTransform.rect.height);
			col.transform.GetComponent<MeshRenderer>().enabled=true;
			col.transform.tag="changed";
			seedCount=seedCount+1;
		}

		// For field1 and field3, a harvest hit also destroys the item's collider so it raises no
		// more triggers. Other fields only hide the mesh.
		if(col.transform.tag=="cuttingReady"){
			percent=381/seedQuantity;
			objectRectTransform.sizeDelta=new Vector2(objectRectTransform.rect.width+percent,objectRectTransform.rect.height);
			arrowDisable=true;
			if(selectionOfField.field=="field1"||selectionOfField.field=="field3"){ //sprite rendered objects
				col.transform.GetComponent<SpriteRenderer>().enabled=false;
				Destroy(col.GetComponent<BoxCollider>());
			}
			else{  //model rendered objects
				col.transform.GetComponent<MeshRenderer>().enabled=false;
			}
			cuttedwheat--;
			harvestedValue=harvestedValue+1;
			col.transform.tag="changed";
		}

		// The tag is left unchanged here, so entering the shop again starts another fadeIn.
		if(col.transform.tag=="sellingShop"){//Selling crops and transfer to new level
			StartCoroutine("fadeIn");
		}



	}

	/// <summary>
	/// Dust is switched on when a plowed tile is entered and switched off when leaving a tile
	/// already retagged "changed".
	/// </summary>
	void OnTriggerExit(Collider col){//avoid triggering events visibility of effects happen sonly at two or three tiles(depends on vehicle size)
		if(col.transform.tag=="changed"){
			DustParticles.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the fade panel, then the loading panel after one second, then loads build index 4 half
	/// a second later. Both waits use scaled time.
	/// </summary>
	IEnumerator fadeIn(){
		fadeInPanel.SetActive(true);
		yield return new WaitForSeconds(1);
		loadingPanel.SetActive(true);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel(4);

	}

}
