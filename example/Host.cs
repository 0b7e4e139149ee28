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
    public static GameObject Problem(string name, GameObject parent, bool active = true)
    {
        GameObject go = Sprite(name, parent, active);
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

    // Fills each GameObject field of the component, as the inspector would, with the object made
    // under the field's name (case aside).
    public static void Wire(MonoBehaviour component)
    {
        foreach (FieldInfo f in component.GetType().GetFields())
            if (f.FieldType == typeof(GameObject))
                foreach (GameObject go in made)
                    if (string.Equals(go.name, f.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        f.SetValue(component, go);
                        break;
                    }
    }

    public static void WireAll()
    {
        foreach (GameObject go in made.ToArray())
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                Wire(b);
    }

    public static SoundManager Sound(GameObject parent)
    {
        GameObject go = Object("SoundManager", parent);
        SoundManager sound = go.AddComponent<SoundManager>();
        sound.audioSource1 = go.AddComponent<AudioSource>();
        sound.audioSource2 = go.AddComponent<AudioSource>();
        sound.audioSource3 = go.AddComponent<AudioSource>();
        foreach (FieldInfo f in typeof(SoundManager).GetFields())
            if (f.FieldType == typeof(AudioClip)) f.SetValue(sound, new AudioClip(f.Name, f.Name == "backGroundMusic" ? 60f : 1f));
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

    // Keeps a tool's part on a problem until the problem is gone or the time is up, then lifts it.
    public static bool Hold(GameObject part, GameObject problem, float seconds = 10f)
    {
        Collider a = part.GetComponent<Collider>(), b = problem.GetComponent<Collider>();
        Engine.Touch(a, b);
        for (float t = 0f; t < seconds && problem.activeInHierarchy; t += FrameLength) Run(FrameLength);
        Engine.Untouch(a, b);
        return !problem.activeInHierarchy;
    }

    // Presses a tool, drags it over each problem in turn and releases it, as a person would. The UI
    // plug-in sends nothing to a tool whose collider is off, so a locked tool is not used.
    public static bool Use(GameObject tool, params GameObject[] problems)
    {
        if (!tool.GetComponent<BoxCollider>().enabled) return false;
        Send(tool, "IncreaseTheLayerSortingOrder");
        Send(tool, "whenDraggingThisGameobject");
        foreach (GameObject problem in problems) Hold(tool.transform.GetChild(0).gameObject, problem);
        Send(tool, "ReleaseAndReposition");
        Run(1f);
        return true;
    }
}
