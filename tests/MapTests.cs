/*
 * Exercises the field map: the tractor carousel, saved stages and unlocks shown as sprites, locks
 * and colliders, planting a crop by dragging it onto its field, and which scene a tap on a field
 * loads. Each test reaches the map through FarmMap, which saves the given stages, clicks play and
 * runs one frame. The two helpers then read tk2dSprite ids and 2D collider states.
 */
using UnityEngine;
using Xunit;

public class MapTests : GameTest
{
    static int Sprite(string name) => Obj(name).GetComponent<tk2dSprite>().spriteId;
    static bool Collider(string name) => Obj(name).GetComponent<BoxCollider2D>().enabled;

    [Fact]
    public void TheCarouselSlidesTractorsAndHidesTheEndButtons()
    {
        FarmMap();
        Assert.False(Shown("previousButton"));
        // At the first tractor, previous does nothing: tractor0 stays at -350.
        Run("click pressedPrevious", "frames 10");
        Assert.Equal(-350, Obj("tractor0").transform.position.x);
        // After next and 400 frames, tractor0 has moved from -350 to -650 and tractor1 has arrived
        // at -350.
        Run("click pressedNext", "frames 400");
        Assert.Equal(-650, Obj("tractor0").transform.position.x);
        Assert.Equal(-350, Obj("tractor1").transform.position.x);
        Assert.True(Shown("previousButton"));
        Run("click pressedPrevious", "frames 400");
        // After going back, tractor0 returns to -350 and tractor1 is expected at -166.
        Assert.Equal(-166, Obj("tractor1").transform.position.x);
        Assert.Equal(-350, Obj("tractor0").transform.position.x);
        // Three more clicks with no frames between them are enough to hide the next button at the
        // end.
        Run("click pressedNext", "click pressedNext", "click pressedNext");
        Assert.False(Shown("nextButton"));
    }

    [Fact]
    public void SavedStagesShowOnTheMap()
    {
        PlayerPrefs.SetInt("cornUnlocked", 1);
        // Stages 1 to 3 give field sprites 14, 27 and 4; field4 at stage 4, named feld4 in the
        // scene, shows 0 and has its collider off.
        FarmMap(("field1", 1), ("field2", 2), ("field3", 3), ("field4", 4));
        Assert.False(Shown("cornLock"));
        Assert.False(Shown("cornFieldLock"));
        Assert.True(Shown("riceLock"));
        Assert.False(Shown("hand"));
        Assert.Equal(14, Sprite("field1"));
        Assert.Equal(27, Sprite("field2"));
        Assert.Equal(4, Sprite("field3"));
        Assert.Equal(0, Sprite("feld4"));
        Assert.True(Collider("field3"));
        Assert.False(Collider("feld4"));
        // All crop colliders are off here, including wheat and the unlocked corn.
        Assert.False(Collider("wheat"));
        Assert.False(Collider("corn"));
        Assert.False(Collider("pumpkin") || Collider("sunflower"));
    }

    [Fact]
    public void WheatDraggedOntoItsFieldIsPlanted()
    {
        FarmMap();
        Run("drag wheat field1");
        // A planted field gets sprite 15 and an enabled collider; the hand moves to hand1, and
        // wheat is drawn at order -10 at (10, -10, 0).
        Assert.Equal(15, Sprite("field1"));
        Assert.True(Collider("field1"));
        Assert.False(Shown("hand"));
        Assert.True(Shown("hand1"));
        Assert.Equal(-10, Obj("wheat").GetComponent<tk2dSprite>().SortingOrder);
        Assert.Equal(new Vector3(10, -10, 0), Obj("wheat").transform.position);
    }

    [Theory]
    [InlineData("corn", "field2")]
    [InlineData("rice", "field3")]
    [InlineData("pumpkin", "feld4")]
    [InlineData("sunflower", "field5")]
    [InlineData("cabbage", "field6")]
    public void EachUnlockedCropPlantsItsOwnField(string crop, string field)
    {
        // Every crop is unlocked so that each can be dragged; for these crops both hands stay
        // hidden.
        foreach (var unlocked in new[] { "corn", "rice", "pumpkin", "sunflower", "cabbage" }) PlayerPrefs.SetInt(unlocked + "Unlocked", 1);
        FarmMap();
        Run("drag " + crop + " " + field);
        Assert.Equal(15, Sprite(field));
        Assert.True(Collider(field));
        Assert.False(Shown("hand") || Shown("hand1"));
    }

    [Fact]
    public void ALockedCropOrADropOffTheFieldPlantsNothing()
    {
        FarmMap();
        // Corn is still locked and wheat is not field2's crop, so neither drag changes a sprite or
        // the sorting order.
        Run("drag corn field2", "drag wheat field2");
        Assert.Equal(0, Sprite("field2"));
        Assert.Equal(0, Sprite("field1"));
        Assert.False(Collider("field1"));
        Assert.Equal(0, Obj("wheat").GetComponent<tk2dSprite>().SortingOrder);
    }

    [Fact]
    public void TappingAFieldOpensTheFarm()
    {
        FarmMap();
        // The tap on the unplanted field leaves the map loaded; once wheat is planted, the same
        // tap selects field1 and loads scene 2.
        Run("tap field1");
        Assert.Equal(1, Application.loadedLevel);
        Run("drag wheat field1", "tap field1");
        Assert.Equal("field1", selectionOfField.field);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void AFieldReadyToHarvestOpensTheStoreWithoutAHarvester()
    {
        FarmMap(("field5", 3), ("field6", 3));
        // At stage 3 with no harvester, the tap loads scene 3; after renting, a tap on field6
        // opens the farm.
        Run("tap field5");
        Assert.Equal(3, Application.loadedLevel);
        PlayerPrefs.SetString("Harvester", "rented");
        Run("click levelCompletePressed", "frames 1", "tap field6");
        Assert.Equal("field6", selectionOfField.field);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void WheatPressedOpensFieldOne()
    {
        FarmMap();
        // The wheat button opens field1 directly.
        Run("click wheatPressed");
        Assert.Equal("field1", selectionOfField.field);
        Assert.Equal(2, Application.loadedLevel);
    }
}
