// The start: builds in code the scene of patient 1's first treatment, as Unity would load it with
// the values set in its inspector, and plays it as a person would, printing what happens.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FirstTreatment
{
    // Each tool, in the order the treatment unlocks them, with the problems it treats.
    public static readonly string[][] Steps =
    {
        new[] { "IcePack", "Clot1", "Clot2" },
        new[] { "Syringe", "Boil1", "Boil2", "Boil3" },
        new[] { "Tweezer", "Thron1", "Thron2", "Thron3" },
        new[] { "FootRoller", "crack1", "crack2" },
        new[] { "MedSpray", "Rash1", "Rash2", "Rash3" },
    };

    public readonly Dictionary<string, GameObject> tools = new Dictionary<string, GameObject>();
    public readonly Dictionary<string, GameObject> problems = new Dictionary<string, GameObject>();
    public readonly List<GameObject> stars = new List<GameObject>();
    public GameObject nextButton;
    public SoundManager sound;

    public static FirstTreatment Build()
    {
        FirstTreatment scene = new FirstTreatment();
        GameObject panel = Host.Panel("MainGamePlayPanelForCharacter1(Clone)", "MainCharacter");
        scene.sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        GameObject level = Host.Object("forCharacterOneOne", panel);
        GameObject tools = Host.Object("Tools", level);
        GameObject problems = Host.Object("Problems", Host.Object("character", level));
        foreach (string[] step in Steps)
        {
            scene.tools[step[0]] = Host.Tool<MovementOfToolsFirst, TheActualGameplayOnToolsFirst>(step[0], tools);
            for (int i = 1; i < step.Length; i++) scene.problems[step[i]] = Host.Problem(step[i], problems);
        }
        foreach (string boil in new[] { "Boil1", "Boil2", "Boil3" }) scene.problems[boil].AddComponent<Animator>().enabled = false;
        for (int i = 1; i <= 5; i++) scene.stars.Add(Host.Sprite("Star" + i, tools, false));
        Host.Sprite("IceEffect", scene.tools["IcePack"]);
        scene.nextButton = Host.Sprite("NextButton", panel, false);
        Host.Object("HomeButtonPanel", panel, false);

        Host.Prefabs("icepackTUT", "syringeTUT", "tweezerTUT", "footRollerTUT", "medSprayTUT", "particleEffectOnTeeth", "sprayParticle", "injectionForFungus", "needleForChocolateRemoving", "whitegoo");

        level.AddComponent<ToolColliderEnableDisableScriptForCharacterFirst>();
        Host.WireAll();
        return scene;
    }
}

public static class Program
{
    static void Main()
    {
        FirstTreatment scene = FirstTreatment.Build();
        Watch(scene);
        Host.Run(0.5f);
        if (!Host.Use(scene.tools["Syringe"])) Console.WriteLine("The Syringe is locked: it waits for the ice pack");
        foreach (string[] step in FirstTreatment.Steps)
        {
            Console.WriteLine("Using the " + step[0]);
            List<GameObject> problems = new List<GameObject>();
            for (int i = 1; i < step.Length; i++) problems.Add(scene.problems[step[i]]);
            Host.Use(scene.tools[step[0]], problems.ToArray());
        }
        Console.WriteLine("NextButton shown: " + scene.nextButton.activeSelf);
        Console.WriteLine("SecondScene: " + PlayerPrefs.GetInt("SecondScene"));
    }

    // Prints each star as it lights, each clip as it starts and each problem as it goes.
    static void Watch(FirstTreatment scene)
    {
        HashSet<GameObject> seen = new HashSet<GameObject>();
        AudioClip[] playing = new AudioClip[2];
        Host.afterFrame = () =>
        {
            foreach (GameObject star in scene.stars)
                if (star.activeSelf && seen.Add(star)) Console.WriteLine("  " + star.name + " lights");
            foreach (GameObject problem in scene.problems.Values)
                if (!problem.activeSelf && seen.Add(problem)) Console.WriteLine("  " + problem.name + " is gone");
            AudioSource[] sources = { scene.sound.audioSource1, scene.sound.audioSource2 };
            for (int i = 0; i < 2; i++)
            {
                AudioClip now = sources[i].isPlaying ? sources[i].clip : null;
                if (now != null && now != playing[i]) Console.WriteLine("  sound: " + now.name);
                playing[i] = now;
            }
        };
    }
}
