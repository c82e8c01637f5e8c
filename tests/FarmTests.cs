/*
 * Drives the farm scene through plowing, seeding, watering and harvesting, and also checks pause,
 * the speed pad and the scrollbar. Each test opens the farm with Farm, which saves the stage under
 * the field's key and loads scene 2. Host commands then go through Run: clicks, drives over named
 * or tagged objects, and counted frames. Results are read back from scene objects, PlayerPrefs and
 * the game's static fields. Several assertions depend on exact frame counts, so changing a count
 * in Run changes what is being checked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class FarmTests : GameTest
{
    /// <summary>
    /// Reads the text of the UI Text on the named object; Obj uses First, so a name missing from
    /// the scene throws even when the object is only hidden.
    /// </summary>
    static string Text(string name) => Obj(name).GetComponent<Text>().text;
    /// <summary>
    /// The progress bar's width is its RectTransform sizeDelta.x; a full bar is 381 wide in the
    /// plowing test.
    /// </summary>
    static float BarWidth => Obj("progressbar").GetComponent<RectTransform>().sizeDelta.x;

    [Fact]
    public void TheFarmSetsUpTheChosenFieldAndStage()
    {
        Farm("field3", 0);
        Assert.True(Shown("fieldArea3"));
        Assert.False(Shown("fieldArea1"));
        // Field 3 sets the plow target to 620 tiles and the seed count to 360, both held in static
        // fields.
        Assert.Equal(620f, ColliderDetectionForMesh.fieldQuantity);
        Assert.Equal(360f, ColliderDetectionForMesh.seedBeforeQuantity);
        Assert.True(Shown("plowTool"));
        Assert.True(Shown("arrowControl"));
        Assert.False(Shown("aircraftControl"));
        Assert.Equal("Tap to Plow", Text("instructionToTap"));
        Assert.Equal("'Drive Tractor\nto the field'", Text("instruction"));
        // The instruction changes after 150 frames and is cleared after 150 more.
        Run("frames 150");
        Assert.Equal("'Follow the\nred arrow'", Text("instruction"));
        Run("frames 150");
        Assert.Equal(string.Empty, Text("instruction"));
    }

    [Theory]
    [InlineData(1, "seedingTool", "Tap to Seed", "cornPlane")]
    [InlineData(2, "wateringButton", "Tap and hold\nto Water", "cornWPlane")]
    [InlineData(3, "harvester", "Tap to Harvest", "cornPlane")]
    public void EachStageShowsItsToolPlaneAndInstruction(int stage, string tool, string text, string plane)
    {
        // Aircraft control is chosen so the last assertion can tell when the watering stage hides
        // its panel.
        PlayerPrefs.SetString("control", "aircraft");
        Farm("field2", stage);
        Assert.True(Shown(tool));
        Assert.True(Shown(plane));
        Assert.Equal(text, Text("instructionToTap"));
        // At stage 2, watering, the aircraft panel stays hidden even though aircraft control was
        // chosen.
        Assert.Equal(stage != 2, Shown("aircraftControl"));
    }

    [Fact]
    public void PlowingCountsEachTileOnceUntilTheFieldIsDone()
    {
        Farm("field1", 0);
        // Pressing plow hides its button, turns on the plough's collider and animator, and sets
        // the tractor's clip to tractorOn.
        Run("click pressedPlough");
        Assert.False(Shown("plowTool"));
        Assert.True(Obj("Plough").GetComponent<BoxCollider>().enabled);
        Assert.True(Obj("Plough").GetComponent<Animator>().enabled);
        Assert.Equal("tractorOn", Obj("Vehicle").GetComponent<AudioSource>().clip.name);
        // The extra drive over fieldTile0 must add nothing: the bar stays at 381 * 619 / 620,
        // about 380.39, and the stage stays at 0.
        Run("drive field 619", "drive fieldTile0");
        Assert.Equal(381f * 619 / 620, BarWidth, 1);
        Assert.Equal(0, PlayerPrefs.GetInt("levelNumber"));
        Assert.False(Shown("levelComplete"));
        // The last tile fills the bar to 381; after 250 frames the stage is saved as 1, the panel
        // shows with its stars, and the clip becomes TractorRunning.
        Run("drive field", "frames 250");
        Assert.Equal(381f, BarWidth, 2);
        Assert.Equal(1, PlayerPrefs.GetInt("levelNumber"));
        Assert.True(Shown("levelComplete") && Shown("stars") && Shown("stars1"));
        Assert.Equal("TractorRunning", Obj("Vehicle").GetComponent<AudioSource>().clip.name);
    }

    [Theory]
    [InlineData("field4")]
    [InlineData("field6")]
    public void PumpkinAndCabbageFieldsArePlowedAtTwoHundredTiles(string field)
    {
        Farm(field, 0);
        // Fields 4 and 6 finish plowing at 200 tiles: after 199 the stage is still 0, and one more
        // saves 1.
        Run("drive field 199");
        Assert.Equal(0, PlayerPrefs.GetInt(StageKey(field)));
        Run("drive field 1");
        Assert.Equal(1, PlayerPrefs.GetInt(StageKey(field)));
    }

    [Theory]
    [InlineData("field1", 180)]
    [InlineData("field5", 360)]
    [InlineData("field4", 243)]
    public void SeedingEndsAtTheFieldsSeedQuantity(string field, int seeds)
    {
        Farm(field, 1);
        // One seed short of the field's quantity keeps stage 1; for field4 that is 242 of 243.
        Run("drive seed " + (seeds - 1));
        Assert.Equal(1, PlayerPrefs.GetInt(StageKey(field)));
        Run("drive seed 1");
        Assert.Equal(2, PlayerPrefs.GetInt(StageKey(field)));
        Assert.True(Shown("levelComplete"));
    }

    [Fact]
    public void WateringEndsAfterSeventeenHeldFrames()
    {
        Farm("field1", 2);
        // A press shows the water particles; a release stops their emission, and five frames later
        // the bar is 1 wide.
        Run("click wateringButtonPressed");
        Assert.True(Shown("wateringObject1"));
        Assert.True(Obj("wateringObject1").GetComponent<ParticleSystem>().enableEmission);
        Run("click wateringButtonNotPressed", "frames 5");
        Assert.False(Obj("wateringObject1").GetComponent<ParticleSystem>().enableEmission);
        Assert.Equal(1f, BarWidth);
        // After fourteen more held frames the stage is still 2, and the next frame saves 3, which
        // pins the exact frame on which watering ends.
        Run("click wateringButtonPressed", "frames 14");
        Assert.Equal(2, PlayerPrefs.GetInt("levelNumber"));
        Run("frames 1");
        Assert.Equal(3, PlayerPrefs.GetInt("levelNumber"));
        // The expected width, 17 * 18 / 2 = 153, is the sum 1 + 2 + ... + 17.
        Assert.Equal(17 * 18 / 2, BarWidth, 2);
        Assert.False(buttons.waterPressed);
        Assert.True(Shown("levelComplete"));
    }

    [Fact]
    public void TheLevelCompletePanelSavesTheScoreAndCountsItUp()
    {
        Farm("field2", 1);
        // With 180 seeds field2's seeding is done; one frame later the score of 150 is saved, the
        // next-stage icon shows watering, and Played is set.
        Run("drive seed 180", "frames 1");
        Assert.Equal(150, PlayerPrefs.GetInt("SeedingScore"));
        Assert.Equal("watering", Obj("nextStageIcon").GetComponent<Image>().sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Played"));
        Assert.False(Shown("MainPanel") || Shown("arrowControl"));
        // After 80 frames the shown score has counted up to 150.
        Run("frames 80");
        Assert.Equal("150", Text("levelScore"));
        // Closing the panel and running one more frame shows the watering button for the next
        // stage.
        Run("click levelComplete", "frames 1");
        Assert.True(Shown("wateringButton"));
    }

    [Fact]
    public void AnOddScoreIsCountedUpToItself()
    {
        Farm("field1", 0);
        // The static score is set before the stage finishes, so the count-up target is 101; an odd
        // value checks that the count ends exactly on it.
        buttons.levelScore = 101;
        Run("click pressedPlough", "drive field", "frames 60");
        Assert.Equal("101", Text("levelScore"));
    }

    [Fact]
    public void AfterWateringTheStoreOpensUnlessAHarvesterIsHad()
    {
        Farm("field1", 3);
        // At stage 3 with no harvester, closing the panel opens the store; once the harvester is
        // bought, the harvester tool shows instead.
        Run("click levelComplete");
        Assert.True(Shown("StorePanel"));
        PlayerPrefs.SetString("Harvester", "bought");
        Run("click levelComplete", "frames 1");
        Assert.False(Shown("StorePanel"));
        Assert.True(Shown("harvester"));
    }

    [Fact]
    public void HarvestingHidesEachCropUntilOneIsLeft()
    {
        Farm("field1", 3);
        Assert.False(Shown("tractor") || Shown("colLB") || Shown("colRF"));
        // After 398 crops the stage is still 3; crop0 has its sprite off and its BoxCollider
        // removed, so GetComponent gives null.
        Run("drive cuttingReady 398");
        Assert.False(Obj("crop0").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(Obj("crop0").GetComponent<BoxCollider>());
        Assert.Equal(3, PlayerPrefs.GetInt("levelNumber"));
        // The 399th crop plus a frame finish the harvest: corn unlocks, a score of 150 is saved,
        // and time runs at scale 1.
        Run("drive cuttingReady 1", "frames 1");
        Assert.Equal(1, PlayerPrefs.GetInt("cornUnlocked"));
        // The panel put the stage back to 0; the harvest, still over, saves 4 again for the sale.
        Assert.Contains("0asd", output.ToString());
        Assert.Equal(150, PlayerPrefs.GetInt("HarvestingScore"));
        Assert.Equal("completed", Obj("nextStageIcon").GetComponent<Image>().sprite.name);
        Assert.Equal(4, PlayerPrefs.GetInt("levelNumber"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void MeshCropsKeepTheirColliderAndThePumpkinFieldStopsTime()
    {
        Farm("field4", 3);
        Assert.True(Shown("pumpkinAndCabbgeHarvester"));
        Assert.False(Shown("harvester"));
        // On field4, 299 crops finish the harvest: mesh crops keep an enabled collider, sunflower
        // unlocks, and time stops at scale 0.
        Run("drive cuttingReady 299", "frames 1");
        Assert.False(Obj("crop0").GetComponent<MeshRenderer>().enabled);
        Assert.True(Obj("crop0").GetComponent<BoxCollider>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("sunflowerUnlocked"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void CornIsHarvestedFromItsRetaggedSeeds()
    {
        // Field2's seed tiles are retagged cuttingReady; driving over one hides its mesh and
        // leaves cuttedwheat at 199.
        Farm("field2", 3);
        Assert.Equal("cuttingReady", Obj("seedTile0").tag);
        Run("drive seedTile0");
        Assert.False(Obj("seedTile0").GetComponent<MeshRenderer>().enabled);
        Assert.Equal(199f, ColliderDetectionForMesh.cuttedwheat);
    }

    [Theory]
    [InlineData("arrow", "arrowControl")]
    [InlineData("aircraft", "aircraftControl")]
    public void PauseStopsTimeAndResumeShowsTheChosenControls(string control, string panel)
    {
        PlayerPrefs.SetString("control", control);
        Farm("field1", 0);
        Run("click pausePressed");
        Assert.True(Shown("pausePanel"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Shown("MainPanel") || Shown("arrowControl") || Shown("aircraftControl"));
        Run("click resumePressed");
        Assert.False(Shown("pausePanel"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("MainPanel") && Shown(panel));
    }

    [Fact]
    public void TheSpeedPadBoostsEachWheelOnceForItsBoostTime()
    {
        Farm("field1", 0);
        // Two passes over the pad must not stack: each wheel's torque is 500, not double that.
        Run("drive speedboost", "drive speedboost");
        Assert.True(Shown("fireTrailL") && Shown("fireTrailR"));
        foreach (var name in new[] { "colLB", "colLF", "colRB", "colRF" })
            Assert.Equal(500f, Obj(name).GetComponent<WheelCollider>().motorTorque);
        // The trails still play after 30 frames; by frame 100 the torque is back to 0 and the
        // trails are hidden.
        Run("frames 30");
        Assert.True(Obj("fireTrailL").GetComponent<ParticleSystem>().time > 0);
        Run("frames 70");
        Assert.Equal(0f, Obj("colLB").GetComponent<WheelCollider>().motorTorque);
        Assert.False(Shown("fireTrailL") || Shown("fireTrailR"));
    }

    [Fact]
    public void TheScrollbarSetsItsAxis()
    {
        Farm("field1", 0);
        // Both checks fit 2 * value - 1: 0.75 gives 0.5, and 0 gives -1.
        Run("click HandleInput 0.75");
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Vertical"));
        Run("click HandleInput 0");
        Assert.Equal(-1f, CrossPlatformInputManager.GetAxis("Vertical"));
    }
}
