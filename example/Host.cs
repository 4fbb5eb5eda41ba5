// The start: does the engine's host part of a player's session. It builds the scenes (Scenes.cs),
// starts at newMenu and runs the player's commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static readonly Dictionary<Color, string> colours = new Dictionary<Color, string>
    {
        [Color.blue] = "blue", [Color.red] = "red", [Color.green] = "green", [Color.white] = "white"
    };

    static Host()
    {
        Scenes.Register();
        Engine.sceneLoaded += name => Console.WriteLine("scene: " + name);
    }

    static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null && Run(line)) { }
    }

    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        SceneManager.LoadScene("newMenu");
        Frames(1);
    }

    /// <summary>
    /// One command; every command ends by running frames. False once the game has quit.
    /// </summary>
    public static bool Run(string line)
    {
        string[] w = line.Split('#')[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        int frames = 1;
        try
        {
            GameObject g = w[0] == "click" || w[0] == "drag" || w[0] == "set" ? Find(w[1]) : null;
            switch (w[0])
            {
                case "click":
                    if (g == null) return true;
                    if (g.GetComponent<Button>() != null) g.GetComponent<Button>().onClick.Invoke();
                    else
                    {
                        Input.mousePosition = ScreenPoint(g);
                        Input.Press("Fire1");
                    }
                    break;
                case "drag":
                    GameObject target = Find(w[2]);
                    if (g == null || target == null) return true;
                    Drag(g, target);
                    break;
                case "key":
                    // Down for 0.1 s, as a person presses it.
                    Input.Press(w[1]);
                    frames = 5;
                    break;
                case "axis":
                    Input.axes["Horizontal"] = float.Parse(w[1]);
                    Input.axes["Vertical"] = float.Parse(w[2]);
                    frames = Seconds(w[3]);
                    break;
                case "set":
                    if (g == null) return true;
                    if (g.GetComponent<Toggle>() != null) g.GetComponent<Toggle>().isOn = bool.Parse(w[2]);
                    else if (g.GetComponent<Dropdown>() != null) g.GetComponent<Dropdown>().value = int.Parse(w[2]);
                    else if (g.GetComponent<Slider>() != null) g.GetComponent<Slider>().value = float.Parse(w[2]);
                    else Console.WriteLine(w[1] + " takes no value");
                    break;
                case "wait":
                    frames = Seconds(w[1]);
                    break;
                case "load":
                    if (!Engine.HasScene(w[1])) Console.WriteLine("no scene " + w[1]);
                    else SceneManager.LoadScene(w[1]);
                    break;
                case "show":
                    foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects()) Show(root.transform, "");
                    break;
                case "prefs":
                    foreach (var pref in PlayerPrefs.All) Console.WriteLine(pref.Key + " = " + pref.Value);
                    break;
                default:
                    Console.WriteLine("unknown command " + w[0]);
                    return true;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("cannot " + line + ": " + e.Message);
            return true;
        }
        bool running = Frames(frames);
        Input.axes.Clear();
        return running;
    }

    /// <summary>
    /// The EventSystem's drag: the drop goes to the first drop handler at or above the target.
    /// </summary>
    public static void Drag(GameObject item, GameObject target)
    {
        var pointer = new PointerEventData();
        item.GetComponent<IBeginDragHandler>()?.OnBeginDrag(pointer);
        Input.mousePosition = ScreenPoint(target);
        item.GetComponent<IDragHandler>()?.OnDrag(pointer);
        for (Transform t = target.transform; t != null; t = t.parent)
        {
            if (t.GetComponent<IDropHandler>() == null) continue;
            t.GetComponent<IDropHandler>().OnDrop(pointer);
            break;
        }
        item.GetComponent<IEndDragHandler>()?.OnEndDrag(pointer);
    }

    static GameObject Find(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g == null) Console.WriteLine("no object " + name);
        return g;
    }

    // UI positions are screen pixels already; a thing in the world is seen through the main camera.
    static Vector3 ScreenPoint(GameObject g) =>
        g.transform is RectTransform ? g.transform.position : Camera.main.WorldToScreenPoint(g.transform.position);

    static int Seconds(string seconds) => (int)Math.Round(float.Parse(seconds) / Time.deltaTime);

    static bool Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            if (Engine.Frame()) continue;
            Console.WriteLine("quit");
            return false;
        }
        return true;
    }

    /// <summary>
    /// An active object and what a person sees of it, then its children, indented.
    /// </summary>
    static void Show(Transform t, string indent)
    {
        GameObject g = t.gameObject;
        if (!g.activeSelf) return;
        var seen = new List<string> { indent + g.name, "at " + t.position };
        double turned = (360 + 2 * Math.Atan2(t.rotation.y, t.rotation.w) * 180 / Math.PI) % 360;
        if (Math.Round(turned) % 360 != 0) seen.Add($"turned {turned:0}");
        Text text = g.GetComponent<Text>();
        if (text != null) seen.Add($"\"{text.text.Replace("\n", "\n" + indent + "  ")}\" {(colours.TryGetValue(text.color, out var c) ? c : text.color.ToString())}");
        if (g.GetComponent<Image>() is Image image && image.sprite) seen.Add("sprite " + image.sprite.name);
        if (g.GetComponent<Toggle>() is Toggle toggle) seen.Add(toggle.isOn ? "on" : "off");
        if (g.GetComponent<Dropdown>() is Dropdown dropdown) seen.Add("option " + dropdown.value);
        if (g.GetComponent<Slider>() is Slider slider) seen.Add("value " + slider.value);
        if (g.GetComponent<Animator>() is Animator animator && animator.bools.Any(b => b.Value))
            seen.Add("animating " + string.Join(", ", animator.bools.Where(b => b.Value).Select(b => b.Key)));
        var off = g.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToList();
        if (off.Count > 0) seen.Add("off: " + string.Join(", ", off));
        Console.WriteLine(string.Join("  ", seen));
        foreach (Transform child in t) Show(child, indent + "  ");
    }
}
