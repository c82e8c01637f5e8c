// The game's start: plays Unity's part. It loads scene 0, then reads one command a line from
// standard input, each followed by one frame (see README.md for the commands).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Loads scene 0 and runs its first frame.</summary>
    public static void Start()
    {
        Engine.sceneBuilder = Scenes.Build;
        Engine.quit = false;
        Engine.Load(0);
        Engine.Frame();
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "click": Click(words[1], words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0); break;
            case "tap":
                Input.mousePosition = Named(words[1]).transform.position;
                Input.mouseButtonDown = true;
                break;
            case "drag": Drag(Named(words[1]), Named(words[2])); break;
            case "drive": Drive(words[1], words.Length > 2 ? int.Parse(words[2]) : int.MaxValue); break;
            case "frames":
                for (int i = 1; i < int.Parse(words[1]); i++) Engine.Frame();
                break;
            case "show": Show(words.Length > 1 ? words[1] : null); return;
            default: Console.WriteLine("unknown command: " + words[0]); return;
        }
        Engine.Frame();
    }

    /// <summary>An active object by name, else by tag.</summary>
    static GameObject Named(string name) =>
        GameObject.Find(name) ?? GameObject.FindGameObjectsWithTag(name).FirstOrDefault()
        ?? throw new ArgumentException("no active object " + name);

    /// <summary>A UI button, slider or event trigger: the active component that declares the method.</summary>
    static void Click(string method, float number)
    {
        foreach (var component in Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Component>()))
        {
            var m = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            var p = m.GetParameters();
            object[] args = p.Length == 0 ? null : p[0].ParameterType == typeof(float) ? new object[] { number } : new object[] { new PointerEventData() };
            m.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            return;
        }
        Console.WriteLine("no active component has " + method);
    }

    static void Drag(GameObject item, GameObject target)
    {
        var collider = item.GetComponent<BoxCollider2D>();
        if (collider == null || !collider.enabled) return;
        Input.mousePosition = item.transform.position;
        item.SendMessage("OnMouseDown");
        Input.mousePosition = target.transform.position;
        item.SendMessage("OnMouseDrag");
        item.SendMessage("OnMouseUp");
    }

    /// <summary>The vehicle runs into that many active objects so tagged or named whose collider is on.</summary>
    static void Drive(string tagOrName, int count)
    {
        var vehicleColliders = Scenes.vehicleParts.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>())
            .Where(c => c != null && c.enabled).ToList();
        var targets = Engine.objects.Where(o => o.activeSelf && (o.tag == tagOrName || o.name == tagOrName))
            .Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).Take(count).ToList();
        foreach (var target in targets)
        {
            foreach (var c in vehicleColliders) target.gameObject.SendMessage("OnTriggerEnter", c);
            Scenes.vehicle.SendMessage("OnTriggerEnter", target);
        }
    }

    static void Show(string name)
    {
        if (name == null)
        {
            Console.WriteLine("scene " + Application.loadedLevel);
            foreach (var pref in PlayerPrefs.saved) Console.WriteLine(pref.Key + " = " + pref.Value);
            return;
        }
        var o = Engine.objects.FirstOrDefault(x => x.name == name);
        if (o == null) { Console.WriteLine("no object " + name); return; }
        Console.WriteLine($"{name} active={o.activeSelf} position={o.transform.position} scale={o.transform.localScale} rotation={o.transform.eulerAngles}");
        foreach (var c in o.GetComponents<Component>())
        {
            string state = c switch
            {
                Text t => "text: " + t.text,
                Image i => "sprite: " + i.sprite?.name,
                tk2dSprite s => $"sprite: {s.spriteId} order: {s.SortingOrder}",
                WheelCollider w => $"collider: {w.enabled} torque: {w.motorTorque}",
                Collider col => "collider: " + col.enabled,
                BoxCollider2D col => "collider: " + col.enabled,
                Renderer r => $"renderer: {r.enabled} offset: {string.Join(" ", r.materials[0].textureOffsets.Values)}",
                RectTransform rt => "size: " + rt.sizeDelta,
                AudioSource a => $"clip: {a.clip?.name} playing: {a.isPlaying}",
                ParticleSystem p => $"emission: {p.enableEmission} time: {p.time}",
                Behaviour b => "enabled: " + b.enabled,
                _ => null
            };
            if (state != null) Console.WriteLine($"  {c.GetType().Name} {state}");
        }
    }
}
