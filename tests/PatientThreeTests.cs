/*
 * Builds patient 3's level and plays it through. The level has one Magnifier tool, five fingers
 * and five finger screens that start inactive. The Magnifier opens each finger's screen in order,
 * that screen's tools treat its problems, and the screen then closes. Every screen gets its own
 * tools, problems and stars, keyed in the Level by finger number and a slash, plus its own screen
 * script. Reflection stores the screen in a field of both that script and the Magnifier part.
 * Standard output is captured so the test can count interstitial requests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Patient 3: the magnifier picks each finger in turn and that finger's screen treats it.
public class PatientThreeTests : SceneTest
{
    /// <summary>
    /// Ordinals form the screen names, such as FingerCleanScreenFirst, and Words form the field
    /// names, such as FingerOne; index i stands for finger i + 1.
    /// </summary>
    static readonly string[] Ordinals = { "First", "Second", "Third", "Fourth", "Fifth" };
    static readonly string[] Words = { "One", "Two", "Three", "Four", "Five" };

    // Each finger's tools, in the order its screen unlocks them, with the problems they treat.
    static readonly string[][][] Fingers =
    {
        new[] { new[] { "NailClipper", "ExtraNail1" }, new[] { "TweezerCottonFinger", "DirtNail11", "DirtNail12", "DirtNail13" }, new[] { "FootFile", "BrownLayer1" }, new[] { "CuticleRemover", "Cuticle11", "Cuticle12" } },
        new[] { new[] { "NailClipper", "ExtraNail2" }, new[] { "TweezerCottonFinger", "DirtNail21", "DirtNail22" }, new[] { "CuticleRemover", "Cuticle2" } },
        new[] { new[] { "TweezerCottonFinger", "DirtNail31", "DirtNail32" }, new[] { "FootFile", "BrownLayer3" } },
        new[] { new[] { "NailClipper", "ExtraNail4" }, new[] { "FootFile", "BrownLayer4" }, new[] { "CuticleRemover", "Cuticle41", "Cuticle42" } },
        new[] { new[] { "TweezerCottonFinger", "DirtNail51", "DirtNail52", "DirtNail53" }, new[] { "CuticleRemover", "Cuticle5" } },
    };

    /// <summary>
    /// Holds one screen script per finger, in the same order as Fingers; each is added to its own
    /// screen object.
    /// </summary>
    static readonly Func<GameObject, MonoBehaviour>[] Screens =
    {
        s => s.AddComponent<ToolColliderEnableDisableScriptForCharacterThirdFinger1>(),
        s => s.AddComponent<ToolColliderEnableDisableScriptForCharacterThirdFinger2>(),
        s => s.AddComponent<ToolColliderEnableDisableScriptForCharacterThirdFinger3>(),
        s => s.AddComponent<ToolColliderEnableDisableScriptForCharacterThirdFinger4>(),
        s => s.AddComponent<ToolColliderEnableDisableScriptForCharacterThirdFinger5>(),
    };

    /// <summary>
    /// Sets a public instance field by name. GetField returns null for a name it cannot find, so a
    /// wrong name throws NullReferenceException here.
    /// </summary>
    static void SetField(MonoBehaviour component, string field, GameObject value)
    {
        component.GetType().GetField(field).SetValue(component, value);
    }

    static Level Build()
    {
        Level l = new Level("MainGamePlayPanelForCharacter3(Clone)", null, "forCharacter3");
        l.Tools<MovementOfToolsThird, TheActualGameplayOnToolsThird>(l.tools, "", "Magnifier");
        l.Sprites(l.tools, false, "Star");
        l.Problems(l.problems, "Finger1", "Finger2", "Finger3", "Finger4", "Finger5");
        l.Stars(l.problems, 5);
        l.Sprites(l.panel, false, "NextButtonInThird");
        Host.Object("Ads").AddComponent<gameplayProperties>();
        for (int i = 0; i < 5; i++)
        {
            string n = (i + 1).ToString();
            GameObject screen = l.Add(Host.Object("FingerCleanScreen" + Ordinals[i], l.panel, false));
            GameObject character = Host.Object("character" + n, screen);
            GameObject tools = Host.Object("Toolss" + n, character);
            GameObject problems = Host.Object("Problems", character);
            foreach (string[] step in Fingers[i])
            {
                // Keys get the finger number and a slash, so finger 2's clipper is 2/NailClipper
                // and its stars are 2/Star1..2/Star3, which keeps the same tool names apart across
                // screens.
                l.Tools<MovementOfToolsThird, TheActualGameplayOnToolsThird>(tools, n + "/", step[0]);
                l.Problems(problems, step[1..]);
            }
            l.Stars(tools, Fingers[i].Length, n + "/");
            MonoBehaviour script = Screens[i](screen);
            Host.Wire(script, screen);
            SetField(script, "Finger" + Words[i], screen);
            SetField(l.Part("Magnifier").GetComponent<TheActualGameplayOnToolsThird>(), "Finger" + Words[i], screen);
        }
        Host.Prefabs("MagnifierTUT", "NailClipperTUT", "TweezerCottonFingerTUT", "FootFileTUT", "CuticleRemoverTUT", "particleEffectOnTeeth", "whitegoo");
        l.root.AddComponent<ToolColliderEnableDisableScriptForCharacterThirdFingers>();
        Host.WireAll();
        Host.Run(0.5f);
        return l;
    }

    [Fact]
    public void TheMagnifierOpensEachFingerInTurnItsToolsTreatItAndTheLevelEnds()
    {
        Level l = Build();
        StringWriter log = new StringWriter();
        TextWriter standardOut = Console.Out;
        Console.SetOut(log);
        try
        {
            for (int i = 0; i < 5; i++)
            {
                string n = (i + 1).ToString();
                GameObject screen = l["FingerCleanScreen" + Ordinals[i]];
                // After the Magnifier is pressed, only finger i + 1 may be shown and touchable;
                // fingers already treated are hidden.
                Host.Send(l["Magnifier"], "IncreaseTheLayerSortingOrderFirst");
                // Only the next untreated finger shows, and only it can be touched.
                for (int f = 1; f <= 5; f++)
                {
                    Assert.Equal(f == i + 1, l.Active("Finger" + f));
                    Assert.Equal(f == i + 1, l["Finger" + f].GetComponent<Collider>().enabled);
                }
                Host.Send(l["Magnifier"], "whenDraggingThisGameobject");
                // Hold waits up to 2 s for the screen to open. While the screen is open, the
                // Magnifier's collider is off.
                Assert.True(Host.Hold(l.Part("Magnifier"), l["Finger" + n], 2f, () => screen.activeSelf));
                Host.Send(l["Magnifier"], "ReleaseAndReposition");
                Host.Run(0.5f);
                Assert.False(l["Magnifier"].GetComponent<BoxCollider>().enabled);

                foreach (string[] step in Fingers[i]) l.Treat(n + "/" + step[0], step[1..]);
                for (int s = 1; s <= Fingers[i].Length; s++) Assert.True(l.Active(n + "/Star" + s), "finger " + n + " star " + s);
                // FingerScreen n must hold n once finger n is done; for example, FingerScreen3 is
                // 3.
                Assert.Equal(i + 1, PlayerPrefs.GetInt("FingerScreen" + n));
                Assert.True(l.Active("Star" + n));
                Assert.False(l.Active("Finger" + n));
                Assert.True(l["Magnifier"].GetComponent<BoxCollider>().enabled);
                // 3 s after the last step the finger's screen must have closed.
                Host.Run(3f);
                Assert.False(screen.activeSelf);
            }
        }
        finally
        {
            Console.SetOut(standardOut);
        }
        // Splitting on the phrase gives one more piece than the number of times it occurs, so 6
        // pieces mean the 5 requests expected, one per finger.
        Assert.Equal(5, log.ToString().Split("interstitial asked for").Length - 1);
        Assert.Equal(1, PlayerPrefs.GetInt("MagnifierStar"));
        Assert.True(l.Active("Star"));
        Assert.True(l.Active("NextButtonInThird"));
        Assert.Equal(1, PlayerPrefs.GetInt("FourthScene"));
    }
}
