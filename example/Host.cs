// The host's part that Unity plays for the scripts, on the engine stand-in: objects made in code as
// a scene file would hold them, inspector fields filled from them, the UI plug-in's messages on a
// press, drag and release, and the physics' touch of a tool's part on a problem.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public const float FrameLength = 1f / 30f;

    static readonly List<GameObject> made = new List<GameObject>();

    // Called after each frame that the host runs, to watch the scene.
    public static Action afterFrame;

    public static void NewScene()
    {
        Engine.Clear();
        made.Clear();
        afterFrame = null;
    }

    public static GameObject Object(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        made.Add(go);
        return go;
    }

    public static GameObject Sprite(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = Object(name, parent, active);
        go.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(name);
        return go;
    }

    // A problem on the foot: it fades under a tool and, once done, sparkles and hides.
    public static GameObject Problem(string name, GameObject parent)
    {
        GameObject go = Sprite(name, parent);
        go.AddComponent<BoxCollider>();
        go.AddComponent<TweenAlpha>();
        go.tag = "Stars";
        Object("Sparkle", go).AddComponent<ParticleSystem>();
        return go;
    }

    // A tool that is dragged, with its movement script M, and its part that touches problems,
    // with the gameplay script G.
    public static GameObject Tool<M, G>(string name, GameObject parent) where M : MonoBehaviour, new() where G : MonoBehaviour, new()
    {
        GameObject tool = Sprite(name, parent);
        tool.AddComponent<BoxCollider>();
        tool.AddComponent<UIDragObject>();
        tool.AddComponent<TweenPosition>();
        tool.AddComponent<M>();
        GameObject part = Object(name + "PartToBeUsed", tool);
        part.AddComponent<BoxCollider>();
        part.AddComponent<G>();
        return tool;
    }

    // Fills each GameObject field of the component that is still empty, as the inspector would,
    // with the object made under the field's name (case aside), looking under `within` if given.
    public static void Wire(MonoBehaviour component, GameObject within = null)
    {
        foreach (FieldInfo f in component.GetType().GetFields())
            if (f.FieldType == typeof(GameObject) && f.GetValue(component) == null)
                foreach (GameObject go in made)
                    if (string.Equals(go.name, f.Name, StringComparison.OrdinalIgnoreCase) && (within == null || IsUnder(go, within)))
                    {
                        f.SetValue(component, go);
                        break;
                    }
    }

    static bool IsUnder(GameObject go, GameObject root)
    {
        for (Transform t = go.transform; t != null; t = t.parent)
            if (t == root.transform) return true;
        return false;
    }

    public static void WireAll()
    {
        foreach (GameObject go in made.ToArray())
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                Wire(b);
    }

    // UI Root/Camera, the main camera, with the sound manager and the patient's panel, which shows
    // the patient's faces <face>1f to <face>4f (if any) when a tool hurts. The character chosen on the
    // selection screen is saved as SelectedCharacterIndex.
    public static GameObject Panel(string panelName, string face)
    {
        NewScene();
        PlayerPrefs.SetInt("SelectedCharacterIndex", 1);
        GameObject camera = Object("Camera", Object("UI Root"));
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        Sound(camera);
        GameObject panel = Object(panelName, camera);
        for (int i = 1; face != null && i <= 4; i++) Sprite(face + i + "f", panel, false);
        return panel;
    }

    // Prefabs, kept out of play under an inactive holder; their copies are active.
    public static void Prefabs(params string[] names)
    {
        GameObject holder = Object("Prefabs", null, false);
        foreach (string name in names) Sprite(name, holder).AddComponent<ParticleSystem>();
    }

    public static SoundManager Sound(GameObject parent)
    {
        GameObject go = Object("SoundManager", parent);
        SoundManager sound = go.AddComponent<SoundManager>();
        sound.audioSource1 = go.AddComponent<AudioSource>();
        sound.audioSource2 = go.AddComponent<AudioSource>();
        sound.audioSource3 = go.AddComponent<AudioSource>();
        foreach (FieldInfo f in typeof(SoundManager).GetFields())
            if (f.FieldType == typeof(AudioClip)) f.SetValue(sound, new AudioClip(f.Name, f.Name == "backGroundMusic" ? 60f : 0.5f));
        sound.muteBtn = Object("MuteButton", parent, false);
        return sound;
    }

    // Sends a UI event to each behaviour of the object that has the method, as the UI plug-in does.
    public static void Send(GameObject target, string method)
    {
        foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = b.GetType().GetMethod(method);
            if (m != null) m.Invoke(b, null);
        }
    }

    public static void Run(float seconds)
    {
        for (int i = (int)Math.Round(seconds / FrameLength); i > 0; i--)
        {
            Engine.Frame(FrameLength);
            if (afterFrame != null) afterFrame();
        }
    }

    // Keeps a tool's part on a problem until it is done (by default, until the problem is gone) or
    // the time is up, then lifts it.
    public static bool Hold(GameObject part, GameObject problem, float seconds = 10f, Func<bool> done = null)
    {
        if (done == null) done = () => !problem.activeInHierarchy;
        Collider a = part.GetComponent<Collider>(), b = problem.GetComponent<Collider>();
        Engine.Touch(a, b);
        for (float t = 0f; t < seconds && !done(); t += FrameLength) Run(FrameLength);
        Engine.Untouch(a, b);
        return done();
    }

    // Presses a tool, drags it over each problem in turn until that problem is done (by default,
    // until it is gone) and releases it, as a person would. The UI plug-in sends nothing to a tool
    // whose collider is off, so a locked tool is not used. Says whether every problem got done.
    public static bool Use(GameObject tool, params GameObject[] problems)
    {
        return Use(tool, "IncreaseTheLayerSortingOrder", null, problems);
    }

    public static bool Use(GameObject tool, string press, Func<GameObject, bool> done, params GameObject[] problems)
    {
        if (!tool.GetComponent<BoxCollider>().enabled) return false;
        Send(tool, press);
        Send(tool, "whenDraggingThisGameobject");
        bool all = true;
        foreach (GameObject problem in problems)
            all &= Hold(tool.transform.GetChild(0).gameObject, problem, 10f, done == null ? null : () => done(problem));
        Send(tool, "ReleaseAndReposition");
        Run(1f);
        return all;
    }
}
