using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part for the scripts: builds each screen as its scene would, runs frames and carries out the
/// typed commands. The tests build and drive their screens through the same calls.
/// </summary>
public static partial class Host
{
    static readonly Dictionary<string, Action<Transform>> builders = new Dictionary<string, Action<Transform>>
    {
        { "Garage", BuildGarage },
        { "FirstPurchasePanel", BuildFirstPurchase },
        { "LevelSelect", BuildLevelSelectScreen },
        { "Help", BuildHelp },
        { "Shop", BuildShop },
        { "Loading", BuildLoading },
    };

    public static IEnumerable<string> Screens { get { return builders.Keys.Where(k => k != "Loading"); } }

    /// <summary>
    /// Loads the game data through the game's own entry and takes over scene loading.
    /// </summary>
    public static void Boot()
    {
        Main.Sington();
        SceneManager.sceneBuilder = BuildScene;
    }

    /// <summary>
    /// A screen is built under an inactive root and then activated, so its scripts wake with the fields set.
    /// </summary>
    static bool BuildScene(string name)
    {
        Action<Transform> build;
        if (!builders.TryGetValue(name, out build)) return false;
        var root = new GameObject(name + "Scene");
        root.SetActive(false);
        build(root.transform);
        root.SetActive(true);
        return true;
    }

    public static void Load(string name)
    {
        SceneManager.LoadScene(name);
        EngineLoop.Step();
    }

    public static void Command(string[] w)
    {
        switch (w[0])
        {
            case "load": Load(w[1]); break;
            case "mode": SetMode(w[1]); Console.WriteLine("Mode: " + w[1]); break;
            case "tap": Tap(w[1]); break;
            case "call": Find(w[1]).SendMessage(w[2]); EngineLoop.Step(); break;
            case "wait": EngineLoop.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
            case "show": Show(); break;
            default: Console.WriteLine("Unknown command: " + w[0]); break;
        }
    }

    /// <summary>
    /// An active object in scene order; NAME#3 is the third of that name, and A/NAME one under A.
    /// </summary>
    public static GameObject Find(string name)
    {
        int hash = name.LastIndexOf('#'), nth = 1;
        if (hash > 0) { nth = int.Parse(name.Substring(hash + 1)); name = name.Substring(0, hash); }
        var scope = Active();
        string[] path = name.Split('/');
        foreach (var part in path.Take(path.Length - 1))
        {
            var under = scope.FirstOrDefault(t => t.name == part);
            scope = under == null ? Enumerable.Empty<Transform>() : Tree(under).Skip(1);
        }
        var found = scope.Where(t => t.name == path[path.Length - 1]).Skip(nth - 1).FirstOrDefault();
        if (found == null) throw new ArgumentException("no active object " + name);
        return found.gameObject;
    }

    public static void Tap(string name)
    {
        var button = Find(name).GetComponent<Button>();
        if (button == null) throw new ArgumentException(name + " has no button");
        if (button.interactable) button.onClick.Invoke();
        else Console.WriteLine(name + " is not interactable");
        EngineLoop.Step();
    }

    static IEnumerable<Transform> Active()
    {
        return Resources.FindObjectsOfTypeAll<Transform>().Where(t => t.parent == null && t.gameObject.activeSelf).SelectMany(Tree);
    }

    static IEnumerable<Transform> Tree(Transform t)
    {
        yield return t;
        for (int i = 0; i < t.childCount; i++)
            if (t.GetChild(i).gameObject.activeSelf) foreach (var c in Tree(t.GetChild(i))) yield return c;
    }

    static void Show()
    {
        foreach (var t in Active())
        {
            int depth = 0;
            for (var p = t.parent; p != null; p = p.parent) depth++;
            string line = new string(' ', depth * 2) + t.name;
            var text = t.GetComponent<Text>();
            if (text != null && text.enabled) line += " \"" + text.text.Replace("\n", " ") + "\"";
            var image = t.GetComponent<Image>();
            if (image != null && image.enabled)
                line += " [image " + (image.sprite == null ? "none" : image.sprite.name) + " " + image.color + (image.fillAmount < 1 ? " fill " + image.fillAmount.ToString("0.##") : "") + "]";
            var button = t.GetComponent<Button>();
            if (button != null) line += button.interactable ? " [button]" : " [button off]";
            var tween = t.GetComponent<UITween_OldVersion.UITween>();
            if (tween != null) line += " [tween " + tween.state + "]";
            Console.WriteLine(line);
        }
        Console.WriteLine("Coins: " + Main.Sington().GetUserData().money);
    }
}
