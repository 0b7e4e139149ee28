/*
 * Checks patient 1's three treatment scenes through the Host: each tool in turn is pressed,
 * dragged over its problems and released. The tests then check what that leaves: problems gone,
 * stars shown, Animator states, sprite names, the next button and the SecondScene preference. The
 * first scene comes ready from FirstTreatment.Build, whose Steps table pairs each tool with its
 * problems. The second and third scenes are built here with Level, wired, and run for half a
 * second before the first move. Two more tests check that a locked tool, or a tool on another
 * tool's problem, changes nothing, and that a half-done fade stays as it was.
 */
using System;
using UnityEngine;
using Xunit;

// Patient 1's three treatments.
public class PatientOneTests : SceneTest
{
    [Fact]
    public void FirstTreatmentTreatsEachProblemWithItsToolInTurnAndUnlocksTheNextScene()
    {
        FirstTreatment scene = FirstTreatment.Build();
        Host.Run(0.5f);
        for (int s = 0; s < FirstTreatment.Steps.Length; s++)
        {
            string[] step = FirstTreatment.Steps[s];
            Assert.False(scene.stars[s].activeSelf);
            // step[0] names the tool and the rest of the row names the problems it treats, so a
            // row of a tool and two names gives two target problems.
            GameObject[] problems = Array.ConvertAll(step[1..], n => scene.problems[n]);
            // Use fails while the tool is locked. Each step must also remove every problem it was
            // given and show the star with the same index.
            Assert.True(Host.Use(scene.tools[step[0]], problems), step[0] + " is locked");
            foreach (GameObject problem in problems) Assert.False(problem.activeSelf, problem.name);
            Assert.True(scene.stars[s].activeSelf, "Star" + (s + 1));
        }
        // Once every step is done, the third boil's Animator must be left in the state named
        // Boil1.
        Assert.Equal("Boil1", scene.problems["Boil3"].GetComponent<Animator>().state);
        Assert.True(scene.nextButton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SecondScene"));
    }

    [Fact]
    public void ALockedToolOrAToolOnAnotherToolsProblemChangesNothing()
    {
        FirstTreatment scene = FirstTreatment.Build();
        Host.Run(0.5f);
        // Syringe is not the first tool, so right after the start it is locked and using it on
        // Boil1 fails.
        Assert.False(Host.Use(scene.tools["Syringe"], scene.problems["Boil1"]));

        // Child 0 is the part of the ice pack that touches problems. Holding it for 3 s on a boil
        // or a crack, both of which belong to other tools, must fail, leave the crack fully
        // opaque, leave the boil's Animator off and show no second star.
        GameObject icePart = scene.tools["IcePack"].transform.GetChild(0).gameObject;
        Assert.False(Host.Hold(icePart, scene.problems["Boil1"], 3f));
        Assert.False(Host.Hold(icePart, scene.problems["crack1"], 3f));
        Assert.Equal(1f, scene.problems["crack1"].GetComponent<SpriteRenderer>().color.a);
        Assert.False(scene.problems["Boil1"].GetComponent<Animator>().enabled);
        Assert.False(scene.stars[1].activeSelf);
        // The Syringe's collider stays off, so the Syringe is still locked after these attempts.
        Assert.False(scene.tools["Syringe"].GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void AProblemThatAToolLeftHalfDoneKeepsItsFade()
    {
        FirstTreatment scene = FirstTreatment.Build();
        Host.Run(0.5f);
        GameObject clot = scene.problems["Clot1"];
        // Half a second is too short to finish the clot, so its alpha is only partly faded,
        // somewhere in 0.3..0.9. A further 3 s without the tool must leave that alpha exactly as
        // it was and the clot still present.
        Assert.False(Host.Hold(scene.tools["IcePack"].transform.GetChild(0).gameObject, clot, 0.5f));
        float left = clot.GetComponent<SpriteRenderer>().color.a;
        Assert.InRange(left, 0.3f, 0.9f);
        Host.Run(3f);
        Assert.Equal(left, clot.GetComponent<SpriteRenderer>().color.a);
        Assert.True(clot.activeSelf);
    }

    static Level SecondTreatment()
    {
        Level l = new Level("MainGamePlayPanelForCharacter1(Clone)", "MainCharacter", "forCharacterOneTwo");
        l.Tools<MovementOfToolsFirst, TheActualGameplayOnToolsFirstOne>(l.tools, "", "TweezerGlass", "MedSprayGlass", "TweezerCottonGlass", "SurgicalNeedleGlass", "CornRemoverGlass");
        l.Stars(l.tools, 5);
        l.Problems(l.problems, "Glass1", "Glass2", "Glass3", "ToeCrack", "HeelCrack1", "HeelCrack2", "RednessGlass1", "RednessGlass2", "RednessGlass3", "Blood4", "Blood5", "Blood6", "Corn1", "Corn2");
        // Each cut is four segments that the needle must follow in order; Segments leaves only the
        // first segment of each cut touchable at the start.
        l.Segments(l.problems, "Blood11", "Blood12", "Blood13", "Blood14");
        l.Segments(l.problems, "Blood21", "Blood22", "Blood23", "Blood24");
        l.Segments(l.problems, "Blood31", "Blood32", "Blood33", "Blood34");
        l.Sprites(l.problems, true, "Blood1", "Blood2", "Blood3");
        l.Animated(l.tools, true, "TweezerGlass1", "TweezerGlass2", "TweezerGlass3");
        l.Sprites(l.panel, false, "NextButton");
        Host.Prefabs("tweezerGlassTUT", "medSprayGlassTUT", "tweezerCottonGlassTUT", "surgicalNeedleGlassTUT", "cornRemoverGlassTUT", "particleEffectOnTeeth", "injectionForFungus", "needleForChocolateRemoving", "sprayParticle", "brushFogParticle", "whitegoo");
        l.root.AddComponent<ToolColliderEnableDisableScriptForCharacterFirstOne>();
        Host.WireAll();
        Host.Run(0.5f);
        return l;
    }

    [Fact]
    public void SecondTreatmentRemovesGlassSpraysCracksCleansRednessStitchesCutsAndRemovesCorns()
    {
        Level l = SecondTreatment();
        l.Treat("TweezerGlass", "Glass1", "Glass2", "Glass3");
        Assert.True(l.Active("Star1"));
        // The spray resting on a heel crack and the toe crack at once treats one, then the other.
        Collider spray = l.Part("MedSprayGlass").GetComponent<Collider>(), heel = l["HeelCrack1"].GetComponent<Collider>();
        Engine.Touch(spray, heel);
        l.Treat("MedSprayGlass", "ToeCrack");
        Engine.Untouch(spray, heel);
        Assert.False(l.Active("HeelCrack1"));
        l.Treat("MedSprayGlass", "HeelCrack2");
        Assert.True(l.Active("Star2"));
        l.Treat("TweezerCottonGlass", "RednessGlass1", "RednessGlass2", "RednessGlass3");
        Assert.Equal("TweezerGlass3", l["TweezerGlass3"].GetComponent<Animator>().state);
        Assert.False(l.Active("TweezerGlass1"));
        Assert.True(l.Active("Star3"));

        // Stitching the first three segments of cut 1 sets Blood1's sprite to the one named 7 and
        // leaves Blood4 present. The rest of cut 1 and all of cuts 2 and 3 then give Blood1,
        // Blood2 and Blood3 the sprites 8, 20 and 24, and leave none of Blood4 to Blood6 active.
        l.Stitch("SurgicalNeedleGlass", "IncreaseTheLayerSortingOrder", "Blood11", "Blood12", "Blood13");
        Assert.Equal("7", l["Blood1"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(l.Active("Blood4"));
        l.Stitch("SurgicalNeedleGlass", "IncreaseTheLayerSortingOrder", "Blood14", "Blood21", "Blood22", "Blood23", "Blood24", "Blood31", "Blood32", "Blood33", "Blood34");
        Assert.Equal("8", l["Blood1"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("20", l["Blood2"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("24", l["Blood3"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(l.Active("Blood4") || l.Active("Blood5") || l.Active("Blood6"));
        Assert.True(l.Active("Star4"));

        l.Treat("CornRemoverGlass", "Corn1", "Corn2");
        Assert.True(l.Active("Star5"));
        Assert.True(l.Active("NextButton"));
        Assert.Equal(1, PlayerPrefs.GetInt("SecondScene"));
    }

    [Fact]
    public void ThirdTreatmentTreatsTheNailGreenCracksUlcerNailRednessAndNailCut()
    {
        Level l = new Level("MainGamePlayPanelForCharacter1(Clone)", "MainCharacter", "forCharacterOneThree");
        l.Tools<MovementOfToolsFirst, TheActualGameplayOnToolsFirstTwo>(l.tools, "", "TweezerNail", "FootRollerNail", "TweezerCottonNail", "MedSprayNail", "BandAidNail");
        l.Stars(l.tools, 5);
        l.Problems(l.problems, "Nail", "GreenCrack1", "GreenCrack2", "GreenCrack3", "Ulcer", "NailRedness1", "NailRedness2", "NailCut");
        l.Animated(l.tools, true, "TweezerCottonNailAnimation");
        // Every tool part gets the shared TweezerCottonNailAnimation object before wiring; after
        // the ulcer is treated, the test checks that object's Animator state.
        l.EachPart<TheActualGameplayOnToolsFirstTwo>(part => part.TweezerCottonNail = l["TweezerCottonNailAnimation"]);
        l.Sprites(l.panel, false, "NextButton");
        Host.Prefabs("tweezerNailTUT", "footRollerNailTUT", "tweezerCottonNailTUT", "medSprayNailTUT", "bandAidNailTUT", "particleEffectOnTeeth", "injectionForFungus", "needleForChocolateRemoving", "sprayParticle", "brushFogParticle", "whitegoo");
        l.root.AddComponent<ToolColliderEnableDisableScriptForCharacterFirstTwo>();
        Host.WireAll();
        Host.Run(0.5f);

        l.Treat("TweezerNail", "Nail");
        l.Treat("FootRollerNail", "GreenCrack1", "GreenCrack2", "GreenCrack3");
        l.Treat("TweezerCottonNail", "Ulcer");
        Assert.Equal("TweezerCottonNail", l["TweezerCottonNailAnimation"].GetComponent<Animator>().state);
        l.Treat("MedSprayNail", "NailRedness1", "NailRedness2");
        l.Treat("BandAidNail", "NailCut");
        // All five stars, the next button and the SecondScene preference must be set once the five
        // tools have been used in order.
        for (int i = 1; i <= 5; i++) Assert.True(l.Active("Star" + i), "Star" + i);
        Assert.True(l.Active("NextButton"));
        Assert.Equal(1, PlayerPrefs.GetInt("SecondScene"));
    }
}
