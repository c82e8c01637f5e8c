using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's statics and PlayerPrefs are shared: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the host on scene 0 from cleared prefs and the game's statics cleared.</summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        buttons.levelN = 0;
        buttons.waterPressed = false;
        selectionOfField.field = null;
        Time.timeScale = 1;
        Console.SetOut(output);
        Host.Start();
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Host.Run(command);
    }

    /// <summary>An object of the scene, shown or hidden.</summary>
    protected static GameObject Obj(string name) => Engine.objects.First(o => o.name == name);

    protected static bool Shown(string name) => Obj(name).activeSelf;

    protected static string StageKey(string field) => field == "field1" ? "levelNumber" : field.Replace("field", "levelNumber");

    /// <summary>The farm map, with each field at the stage given.</summary>
    protected static void FarmMap(params (string field, int stage)[] stages)
    {
        foreach (var s in stages) PlayerPrefs.SetInt(StageKey(s.field), s.stage);
        Run("click playButton", "frames 1");
    }

    /// <summary>The farm opened for the field at the stage given, as a tap on the map opens it.</summary>
    protected static void Farm(string field, int stage)
    {
        PlayerPrefs.SetInt(StageKey(field), stage);
        selectionOfField.field = field;
        Application.LoadLevel(2);
        Run("frames 2");
    }
}
