// The game's five scenes, built in code as the Unity editor would hold them: just the objects and
// components that the scripts look up, named and tagged as the code looks them up, public fields
// wired. What the code shows with SetActive(true) starts hidden.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Scenes
{
    /// <summary>The object that carries ColliderDetectionForMesh, and the parts whose colliders it drives with.</summary>
    public static GameObject vehicle;
    public static GameObject[] vehicleParts = new GameObject[0];

    public static void Build(int level)
    {
        Obj("Admob").AddComponent<GoogleMobileAdsDemoScript>();
        var b = Obj("Canvas").AddComponent<buttons>();
        b.MainPanel = Obj("MainPanel");
        if (level == 0) Menu(b);
        if (level == 1) FarmMap(b);
        if (level == 2) Farm(b);
        if (level == 3) Store(b);
        if (level == 4) Market();
    }

    static GameObject Obj(string name, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float size = 1)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        o.transform.localScale = new Vector3(size, size, 1);
        o.SetActive(active);
        return o;
    }

    static Text Label(string name) => Obj(name).AddComponent<Text>();

    static GameObject Solid<T>(string name, string tag = "Untagged", bool seen = true) where T : Renderer, new()
    {
        var o = Obj(name, true, tag);
        o.AddComponent<T>().enabled = seen;
        o.AddComponent<BoxCollider>();
        return o;
    }

    static void Menu(buttons b)
    {
        b.controlSelectionPanel = Obj("controlSelectionPanel", false);
        b.Score = Label("Score");
        for (int i = 0; i < 3; i++) Solid<SpriteRenderer>("menuCrop" + i, "cuttingReady", false);
        Obj("playButton").AddComponent<PlayButtonTween>();
        Obj("settingsButton").AddComponent<ScaleBtnEffect>();
        Obj("sun").AddComponent<Rotation>();
        var clouds = Obj("clouds");
        clouds.AddComponent<MeshRenderer>();
        clouds.AddComponent<ScrollingUVs>();
        var snow = Obj("snow");
        snow.AddComponent<ParticleSystem>();
        snow.AddComponent<snowFlakes>();
    }

    static void FarmMap(buttons b)
    {
        b.allTractors = new GameObject[4];
        for (int i = 0; i < 4; i++) b.allTractors[i] = Obj("tractor" + i, true, "Untagged", i == 0 ? -350 : -166, 50);
        b.previousButton = Obj("previousButton");
        b.nextButton = Obj("nextButton");
        var s = Obj("selection").AddComponent<selectionOfField>();
        GameObject Field(int i, string name)
        {
            var o = Obj(name, true, "field" + i, i * 10, 0, 4);
            o.AddComponent<MeshRenderer>();
            o.AddComponent<tk2dSprite>();
            o.AddComponent<BoxCollider2D>().enabled = false;
            return o;
        }
        GameObject Crop(int i, string name)
        {
            var o = Obj(name, true, "Untagged", i * 10, -10);
            o.AddComponent<BoxCollider2D>().enabled = name == "wheat";
            o.AddComponent<tk2dSprite>();
            o.AddComponent<Drag>();
            return o;
        }
        s.field1Button = Field(1, "field1");
        s.field2Button = Field(2, "field2");
        s.field3Button = Field(3, "field3");
        s.field4Button = Field(4, "feld4");
        s.field5Button = Field(5, "field5");
        s.field6Button = Field(6, "field6");
        s.wheat = Crop(1, "wheat");
        s.corn = Crop(2, "corn");
        s.rice = Crop(3, "rice");
        s.pumpkin = Crop(4, "pumpkin");
        s.sunflower = Crop(5, "sunflower");
        s.cabbage = Crop(6, "cabbage");
        s.cornLock = Obj("cornLock");
        s.riceLock = Obj("riceLock");
        s.pumpkinLock = Obj("pumpkinLock");
        s.sunflowerLock = Obj("sunflowerLock");
        s.cabbageLock = Obj("cabbageLock");
        s.cornFieldLock = Obj("cornFieldLock");
        s.riceFieldLock = Obj("riceFieldLock");
        s.pumpkinFieldLock = Obj("pumpkinFieldLock");
        s.sunflowerFieldLock = Obj("sunflowerFieldLock");
        s.cabbageFieldLock = Obj("cabbageFieldLock");
        s.hand = Obj("hand");
        s.hand1 = Obj("hand1", false);
        s.loadingPanel = Obj("loadingPanel", false);
        Obj("back", true, "backButton", 80, 10).AddComponent<BoxCollider2D>();
    }

    static void Farm(buttons b)
    {
        var c = Obj("Vehicle").AddComponent<ColliderDetectionForMesh>();
        vehicle = c.gameObject;
        vehicle.AddComponent<AudioSource>();
        vehicle.AddComponent<BoxCollider>().enabled = false;
        c.tractorOn = new AudioClip { name = "tractorOn" };
        c.TractorRunning = new AudioClip { name = "TractorRunning" };
        c.TractorOff = new AudioClip { name = "TractorOff" };
        var plough = Obj("Plough");
        plough.AddComponent<BoxCollider>().enabled = false;
        plough.AddComponent<Animator>().enabled = false;
        var wheels = new GameObject[4];
        string[] wheelNames = { "colLB", "colLF", "colRB", "colRF" };
        for (int i = 0; i < 4; i++)
        {
            wheels[i] = Obj(wheelNames[i]);
            wheels[i].AddComponent<WheelCollider>();
            wheels[i].AddComponent<wheel>();
        }
        vehicleParts = new[] { vehicle, plough, wheels[0], wheels[1], wheels[2], wheels[3] };
        c.tractorwheel1 = wheels[0];
        c.tractorwheel2 = wheels[1];
        c.tractorwheel3 = wheels[2];
        c.tractorwheel4 = wheels[3];
        c.tractor = Obj("tractor");
        c.harvester = Obj("harvester", false);
        c.pumpkinAndCabbgeHarvester = Obj("pumpkinAndCabbgeHarvester", false);
        c.carsPakage = Obj("carsPakage");
        c.mainPanel = b.MainPanel;
        c.airfcraftControl = b.control1 = Obj("aircraftControl", false);
        c.arrowControl = b.control2 = Obj("arrowControl", false);
        c.plowTool = b.plowButton = Obj("plowTool", false);
        c.seedingTool = Obj("seedingTool", false);
        c.wateringButton = Obj("wateringButton", false);
        c.instruction = Label("instruction");
        c.instructionToTap = b.instructonToTap = Label("instructionToTap");
        b.pausePanel = Obj("pausePanel", false);
        Store(b);
        b.wateringObjects = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            b.wateringObjects[i] = Obj("wateringObject" + (i + 1), false);
            b.wateringObjects[i].AddComponent<ParticleSystem>();
            b.wateringObjects[i].AddComponent<emisionTurnOff>();
        }
        Obj("progressbar").AddComponent<RectTransform>().sizeDelta = new Vector2(0, 30);
        var fields = new GameObject[6];
        for (int i = 0; i < 6; i++) fields[i] = Obj("fieldArea" + (i + 1), false);
        Obj("selectedField").AddComponent<selectedField>().fields = fields;

        c.levelComplete = Obj("levelComplete", false);
        c.stars = Obj("stars", false);
        c.stars1 = Obj("stars1", false);
        var l = c.levelComplete.AddComponent<levelCompleteScript>();
        l.gamePlayPanel = b.MainPanel;
        l.control1 = b.control1;
        l.control2 = b.control2;
        l.seeding = new Sprite { name = "seeding" };
        l.watering = new Sprite { name = "watering" };
        l.harvesting = new Sprite { name = "harvesting" };
        l.completed = new Sprite { name = "completed" };
        l.buttonToChange = Obj("nextStageIcon");
        l.buttonToChange.AddComponent<Image>();
        l.scoreTxt = Label("levelScore");

        c.wheatPlane = Obj("wheatPlane", false);
        c.cornPlane = Obj("cornPlane", false);
        c.ricePlane = Obj("ricePlane", false);
        c.pumpkinPlane = Obj("pumpkinPlane", false);
        c.sugarCanePlane = Obj("sugarCanePlane", false);
        c.cabbagePlane = Obj("cabbagePlane", false);
        GameObject WaterPlane(string name)
        {
            var plane = Obj(name, false);
            var w = plane.AddComponent<wateringPlants>();
            w.levelComplete = c.levelComplete;
            w.stars = c.stars;
            w.stars1 = c.stars1;
            return plane;
        }
        c.wheatWPlane = WaterPlane("wheatWPlane");
        c.cornWPlane = WaterPlane("cornWPlane");
        c.riceWPlane = WaterPlane("riceWPlane");
        c.pumpkinWPlane = WaterPlane("pumpkinWPlane");
        c.sugarWCanePlane = WaterPlane("sugarWCanePlane");
        c.cabbageWPlane = WaterPlane("cabbageWPlane");
        c.DustParticles = Obj("DustParticles", false);
        c.arrow = Obj("arrow");
        Obj("arrowPositions", true, "Untagged", 30, 0);
        c.SellingPoint = Obj("SellingPoint", false, "sellingShop");
        c.SellingPoint.AddComponent<BoxCollider>();
        c.fadeInPanel = Obj("fadeInPanel", false);
        c.loadingPanel = Obj("loadingPanel", false);

        var pad = Obj("speedboost", true, "speedboost");
        pad.AddComponent<BoxCollider>();
        var boost = pad.AddComponent<speedboost>();
        boost.fireTrailL = Obj("fireTrailL", false);
        boost.fireTrailR = Obj("fireTrailR", false);
        foreach (var trail in new[] { boost.fireTrailL, boost.fireTrailR })
        {
            trail.AddComponent<ParticleSystem>();
            trail.AddComponent<fireTrail>();
        }
        Obj("scrollbar").AddComponent<InputAxisScrollbar>().axis = "Vertical";

        for (int i = 0; i < 620; i++) Solid<MeshRenderer>("fieldTile" + i, "field", false);
        for (int i = 0; i < 360; i++) Solid<MeshRenderer>("seedTile" + i, "seed", false);
        // Wheat and rice grow as sprites, the other crops as meshes.
        bool sprites = selectionOfField.field == "field1" || selectionOfField.field == "field3";
        for (int i = 0; i < 800; i++)
        {
            if (sprites) Solid<SpriteRenderer>("crop" + i, "cuttingReady", false);
            else Solid<MeshRenderer>("crop" + i, "cuttingReady", false);
        }
    }

    static void Store(buttons b)
    {
        b.StorePanel = Obj("StorePanel", false);
        b.rentSuccessful = Obj("rentSuccessful", false);
        b.purchaseSuccessful = Obj("purchaseSuccessful", false);
        b.PurchaseFailed = Obj("PurchaseFailed", false);
    }

    static void Market()
    {
        Obj("SellingScene").AddComponent<SellingScript>();
        Obj("DumpRect", true, "Untagged", 0, 0, 6).AddComponent<MeshRenderer>();
        string[] crops = { "WheatSell", "CornSell", "RiceSell", "SunFlowerSell", "PumpkinSell", "CabbageSell" };
        for (int i = 0; i < crops.Length; i++)
        {
            var crop = Obj(crops[i], true, "Untagged", i * 5 - 12, -10);
            crop.AddComponent<BoxCollider2D>();
            crop.AddComponent<Drag>();
        }
    }
}
