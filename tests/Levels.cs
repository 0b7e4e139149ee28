// Test helpers: the treatment levels' scenes built in code, as Unity would load them, and the
// person's moves on them, through the start's Host.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class Level
{
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public readonly GameObject panel, root, tools, problems;

    // <panel>/<level>/Tools and <panel>/<level>/character/Problems.
    public Level(string panelName, string face, string levelName)
    {
        panel = Host.Panel(panelName, face);
        root = Add(Host.Object(levelName, panel));
        tools = Host.Object("Tools", root);
        problems = Host.Object("Problems", Host.Object("character", root));
        Add(Host.Sprite("HomeButtonPanel", panel, false));
    }

    public GameObject this[string name] { get { return objects[name]; } }

    public GameObject Part(string tool)
    {
        return this[tool].transform.GetChild(0).gameObject;
    }

    public GameObject Add(GameObject go, string key = null)
    {
        objects[key ?? go.name] = go;
        return go;
    }

    readonly List<GameObject> toolList = new List<GameObject>();

    public void Tools<M, G>(GameObject parent, string prefix, params string[] names) where M : MonoBehaviour, new() where G : MonoBehaviour, new()
    {
        foreach (string name in names) toolList.Add(Add(Host.Tool<M, G>(name, parent), prefix + name));
    }

    // Sets an inspector field that the tools' parts share.
    public void EachPart<G>(Action<G> set) where G : MonoBehaviour
    {
        foreach (GameObject tool in toolList) set(tool.transform.GetChild(0).GetComponent<G>());
    }

    public void Problems(GameObject parent, params string[] names)
    {
        foreach (string name in names) Add(Host.Problem(name, parent));
    }

    public void Sprites(GameObject parent, bool active, params string[] names)
    {
        foreach (string name in names) Add(Host.Sprite(name, parent, active));
    }

    // Sprites with an Animator that starts switched off, and with their renderer off if hidden.
    public void Animated(GameObject parent, bool drawn, params string[] names)
    {
        foreach (string name in names)
        {
            GameObject go = Add(Host.Sprite(name, parent));
            go.AddComponent<Animator>().enabled = false;
            go.GetComponent<SpriteRenderer>().enabled = drawn;
        }
    }

    public void Stars(GameObject parent, int count, string prefix = "")
    {
        for (int i = 1; i <= count; i++) Add(Host.Sprite("Star" + i, parent, false), prefix + "Star" + i);
    }

    // A problem drawn only once a tool treats it.
    public void Hidden(GameObject parent, params string[] names)
    {
        foreach (string name in names) Add(Host.Problem(name, parent)).GetComponent<SpriteRenderer>().enabled = false;
    }

    // Segments of a cut that a needle follows: only the first can be touched at the start.
    public void Segments(GameObject parent, params string[] names)
    {
        Problems(parent, names);
        for (int i = 1; i < names.Length; i++) this[names[i]].GetComponent<Collider>().enabled = false;
    }

    public bool Active(string name)
    {
        return this[name].activeSelf;
    }

    public bool Drawn(string name)
    {
        return this[name].GetComponent<SpriteRenderer>().enabled;
    }

    // Presses the tool, drags it over each problem until it is gone, and releases it.
    public void Treat(string tool, params string[] names)
    {
        TreatWith(tool, "IncreaseTheLayerSortingOrder", names);
    }

    public void TreatWith(string tool, string press, params string[] names)
    {
        GameObject[] targets = Array.ConvertAll(names, n => this[n]);
        Assert.True(Host.Use(this[tool], press, null, targets), tool + " is locked or left a problem");
        foreach (GameObject target in targets) Assert.False(target.activeSelf, target.name + " is still there");
    }

    // Presses the tool, holds it on the problem until `done`, and releases it.
    public void HoldUntil(string tool, string name, Func<bool> done, string press = "IncreaseTheLayerSortingOrder")
    {
        Assert.True(Host.Use(this[tool], press, problem => done(), this[name]), tool + " on " + name);
    }

    // Drags a needle along the segments of a cut, one after the other: each is done once it can no
    // longer be touched.
    public void Stitch(string tool, string press, params string[] segments)
    {
        Func<GameObject, bool> passed = s => !s.GetComponent<Collider>().enabled || !s.activeInHierarchy;
        Assert.True(Host.Use(this[tool], press, passed, Array.ConvertAll(segments, n => this[n])), tool + " along " + segments[0]);
    }
}

// Each test starts on an empty scene with no saved preferences, and fails if a script threw.
public abstract class SceneTest : IDisposable
{
    readonly StringWriter errors = new StringWriter();
    readonly TextWriter standardError = Console.Error;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Host.NewScene();
        Console.SetError(errors);
    }

    public void Dispose()
    {
        Console.SetError(standardError);
        Assert.Equal("", errors.ToString());
    }
}
