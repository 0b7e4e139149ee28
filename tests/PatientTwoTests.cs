/*
 * Drives each of patient 2's three levels end to end in a hosted scene. Each test builds the
 * level's objects by name, wires the game's scripts to them, then uses the tools in order and
 * checks stars, sounds, timing and saved progress. Start builds what all three levels share, and
 * BonesPanel adds the hidden panel that each x-ray reveals. After the main-panel work the x-ray
 * plays and the broken-bones panel appears and is treated with its own tools. The panel then
 * closes and the main panel's tools work again. Every test ends by expecting the next button shown
 * and 1 stored under ThirdScene.
 */
using UnityEngine;
using Xunit;

// Patient 2's three treatments, each with an x-ray and a broken-bones panel.
public class PatientTwoTests : SceneTest
{
    /// <summary>
    /// Press message for tools on the broken-bones panel, used in place of
    /// IncreaseTheLayerSortingOrder. ToolTests shows it gives such a tool a pressed scale near 1,
    /// far below the main tools' scale.
    /// </summary>
    const string Second = "IncreaseTheLayerSortingOrderSecond";

    /// <summary>
    /// Built from the panel clone's name, the character and the level name. The next button and
    /// BlueXray start inactive, so later asserts show that the game turned them on.
    /// </summary>
    static Level Start(string levelName)
    {
        Level l = new Level("MainGamePlayPanelForCharacter2(Clone)", "MainCharacter2", levelName);
        l.Sprites(l.panel, false, "NextButtonInSecondScene");
        l.Sprites(l.tools, true, "IceEffect");
        l.Animated(l.tools, true, "Xray");
        l.Animated(l.problems, false, "BlueXray");
        return l;
    }

    // The broken-bones panel, shown after the x-ray.
    static GameObject BonesPanel(Level l, string name)
    {
        // Created inactive under the level root, so the asserts that it becomes active after the
        // x-ray show the game switching it on.
        return l.Add(Host.Object(name, l.root, false));
    }

    [Fact]
    public void FirstTreatmentCleansCutsXraysFixesTheBonesAndBandages()
    {
        Level l = Start("forCharacterTwoOne");
        l.Tools<MovementOfToolsSecond, TheActualGameplayOnToolsSecond>(l.tools, "", "WaterShower", "Scissor", "Ointment", "BandAid", "BandageRoll");
        l.Stars(l.tools, 5);
        l.Animated(l.tools, true, "XrayMachine");
        l.Animated(l.tools, false, "XrayMachineBack");
        // The x-ray machine starts with its collider off. The test checks it only through its
        // Animator, which is expected to be enabled once Star4 is reached.
        l["XrayMachine"].AddComponent<BoxCollider>().enabled = false;
        l.Problems(l.problems, "Dirt1", "Dirt2", "Dirt3", "Dirt4", "Hair1", "Hair2", "Wound1", "Wound2", "Wound3", "Cut1", "Cut2", "Cut3");
        // Each hair gets a Rigidbody so the game has one to turn gravity on; the assert after the
        // cut reads Hair2's useGravity.
        l["Hair1"].AddComponent<Rigidbody>();
        l["Hair2"].AddComponent<Rigidbody>();
        l.Hidden(l.problems, "Bandage");
        GameObject bones = BonesPanel(l, "BrokenBonesSceneFirst");
        l.Tools<MovementOfToolsSecond, TheActualGameplayOnToolsSecond>(bones, "", "BoneOintment", "BonePlate");
        // Bone-panel stars are checked as BonesStar6 and BonesStar7, after main-panel Star1 to
        // Star4; Star5 is checked at the very end, after the bandage.
        l.Stars(bones, 7, "Bones");
        GameObject boneProblems = Host.Object("Problems", bones);
        l.Problems(boneProblems, "MiddleBoneRed", "RightBoneRed", "LeftBoneRed", "MiddleBone", "LeftBone", "RightBone");
        l.Hidden(boneProblems, "MiddleBone1", "LeftBone1", "RightBone1");
        l.Sprites(l["MiddleBone"], false, "Ring11");
        l.Sprites(l["LeftBone"], false, "Ring12");
        l.Sprites(l["RightBone"], false, "Ring13");
        Host.Prefabs("watershowerTUT", "scissorTUT", "bandagerollTUT", "ointmentTUT", "bandaidTUT", "xraymachineTUT", "BoneOintmentTUT", "BonePlateTUT", "particleEffectOnTeeth", "sprayParticle", "whitegoo");
        // With this on the root, the test expects WaterShower's collider to be off while the bones
        // panel shows and on again once it closes.
        l.root.AddComponent<ToolColliderEnableDisableScriptForCharacterSecond>();
        Host.WireAll();
        // The half-second run lets the wired scripts start before any tool is used.
        Host.Run(0.5f);

        l.Treat("WaterShower", "Dirt1", "Dirt2", "Dirt3", "Dirt4");
        Assert.True(l.Active("Star1"));
        // A scissor step counts as done when its hair is no longer drawn, not when a star appears.
        l.HoldUntil("Scissor", "Hair1", () => !l.Drawn("Hair1"));
        l.HoldUntil("Scissor", "Hair2", () => !l.Drawn("Hair2"));
        Assert.True(l["Hair2"].GetComponent<Rigidbody>().useGravity);
        Assert.True(l.Active("Star2"));
        l.Treat("Ointment", "Wound1", "Wound2", "Wound3");
        Assert.True(l.Active("Star3"));
        l.Treat("BandAid", "Cut1", "Cut2", "Cut3");
        Assert.True(l.Active("Star4"));

        // The x-ray: the blue overlay after 2.8 s, the broken-bones panel after 6 s.
        Assert.True(l["XrayMachine"].GetComponent<Animator>().enabled);
        Host.Run(2f);
        // After this first 2 s wait the overlay is drawn but the panel is not yet active, so the
        // time since the x-ray began lies between its two marks. The further 3.5 s carries it past
        // the panel mark.
        Assert.True(l.Drawn("BlueXray"));
        Assert.False(l.Active("BrokenBonesSceneFirst"));
        Host.Run(3.5f);
        Assert.True(l.Active("BrokenBonesSceneFirst"));
        // Once the panel shows, the x-ray machine is no longer drawn and WaterShower's collider is
        // off.
        Assert.False(l.Drawn("XrayMachine"));
        Assert.False(l["WaterShower"].GetComponent<BoxCollider>().enabled);

        l.TreatWith("BoneOintment", Second, "MiddleBoneRed", "RightBoneRed", "LeftBoneRed");
        Assert.False(l.Drawn("BlueXray"));
        Assert.True(l.Active("BonesStar6") && l.Active("Ring11") && l.Active("Ring12") && l.Active("Ring13"));
        // Each plated bone has a matching object ending in 1, hidden at setup, that is expected to
        // be drawn after the plate step.
        l.TreatWith("BonePlate", Second, "MiddleBone", "LeftBone", "RightBone");
        Assert.True(l.Drawn("MiddleBone1") && l.Drawn("LeftBone1") && l.Drawn("RightBone1"));
        Assert.True(l.Active("BonesStar7"));
        // Two seconds after BonesStar7 the panel is expected to close, the main colliders to
        // return and the machine's back animation to be drawn.
        Host.Run(2f);
        Assert.False(l.Active("BrokenBonesSceneFirst"));
        Assert.True(l["WaterShower"].GetComponent<BoxCollider>().enabled);
        Assert.True(l.Drawn("XrayMachineBack"));

        // Bandaging is the last step. The roll's collider is still off right after the panel
        // closes, so the test waits 4 s before using it.
        Assert.False(l["BandageRoll"].GetComponent<BoxCollider>().enabled);
        Host.Run(4f);
        l.HoldUntil("BandageRoll", "Bandage", () => l.Drawn("Bandage"));
        Assert.True(l.Active("Star5"));
        Assert.True(l.Active("NextButtonInSecondScene"));
        Assert.Equal(1, PlayerPrefs.GetInt("ThirdScene"));
    }

    [Fact]
    public void SecondTreatmentAppliesLotionCutsXraysFixesTheBonesStitchesBandagesAndCools()
    {
        Level l = Start("forCharacterTwoTwo");
        l.Tools<MovementOfToolsSecond, TheActualGameplayOnToolsSecondOne>(l.tools, "", "TweezerCottonSwell", "KnifeSwell", "SurgicalNeedleSwell", "BandageRollSwell", "IcePackSwell");
        l.Stars(l.tools, 5);
        l.Animated(l.tools, true, "XrayMachineSwell", "ApplyLotion", "Cut", "BandageSwell");
        l.Animated(l.tools, false, "XrayMachineSwellBack");
        // Unlike the first level, this x-ray machine's collider is left enabled.
        l["XrayMachineSwell"].AddComponent<BoxCollider>();
        l.Hidden(l.problems, "LotionOnSwell", "CutSwell", "BandageSwell1", "BandageSwell2");
        // The four segments are stitched later. StitchSwell5 is a plain problem, which is expected
        // to be inactive once stitching ends.
        l.Segments(l.problems, "StitchSwell1", "StitchSwell2", "StitchSwell3", "StitchSwell4");
        l.Problems(l.problems, "StitchSwell5", "Swell");
        l.Sprites(l.problems, true, "Stitch");
        GameObject bones = BonesPanel(l, "BrokenBonesSceneSecond");
        l.Tools<MovementOfToolsSecond, TheActualGameplayOnToolsSecondOne>(bones, "", "VaccumPipeSwell", "BoneOintmentSwell");
        l.Stars(bones, 7, "Bones");
        l.Problems(Host.Object("Problems", bones), "BoneWhiteness", "BoneRedness1", "BoneRedness2", "BoneYellowness");
        l.Sprites(bones, true, "Bone2");
        Host.Prefabs("TweezerCottonSwellTUT", "KnifeSwellTUT", "VaccumPipeSwellTUT", "BoneOintmentSwellTUT", "SurgicalNeedleSwellTUT", "BandageRollSwellTUT", "IcePackSwellTUT", "xraymachineSwellTUT", "particleEffectOnTeeth", "sprayParticle", "brushFogParticle", "whitegoo");
        // Every TheActualGameplayOnToolsSecondOne part is handed the bones panel through its
        // BrokenBones field before wiring.
        l.EachPart<TheActualGameplayOnToolsSecondOne>(part => part.BrokenBones = bones);
        l.root.AddComponent<ToolColliderEnableDisableScriptForCharacterSecondOne>();
        Host.WireAll();
        Host.Run(0.5f);

        // The lotion step ends on Star1. The lotion area is then expected to be drawn with its
        // collider off and the ApplyLotion animation hidden.
        l.HoldUntil("TweezerCottonSwell", "LotionOnSwell", () => l.Active("Star1"));
        Assert.True(l.Drawn("LotionOnSwell"));
        Assert.False(l.Active("ApplyLotion"));
        Assert.False(l["LotionOnSwell"].GetComponent<Collider>().enabled);
        string heard = null;
        // heard is overwritten on each check of the condition, so after the hold it has the clip
        // that was playing when Star2 appeared.
        l.HoldUntil("KnifeSwell", "CutSwell", () => { heard = SoundManager.instance.audioSource2.clip?.name; return l.Active("Star2"); });
        Assert.False(l.Active("Cut"));
        // The x-ray starts once, as the cut is done, and not again after the knife is lifted.
        Assert.Equal("xray", heard);
        // Once the knife is lifted, no clip is left on the effects source.
        Assert.Null(SoundManager.instance.audioSource2.clip);

        // The x-ray: the blue overlay after 3 s, the broken-bones panel 5 s after the cut.
        Host.Run(2.5f);
        // Only 2.5 s has been run here, so reaching the 3 s overlay mark counts time the knife
        // step already used.
        Assert.True(l.Drawn("BlueXray"));
        Assert.False(l.Active("BrokenBonesSceneSecond"));
        Host.Run(2f);
        Assert.True(l.Active("BrokenBonesSceneSecond"));
        l.TreatWith("VaccumPipeSwell", Second, "BoneWhiteness");
        Assert.True(l.Active("BonesStar6"));
        l.TreatWith("BoneOintmentSwell", Second, "BoneRedness1", "BoneRedness2", "BoneYellowness");
        Assert.True(l.Active("BonesStar7"));
        Assert.Equal(70f, l["Bone2"].transform.localScale.x);
        Assert.False(l.Drawn("XrayMachineSwell"));
        Host.Run(2.5f);
        Assert.False(l.Active("BrokenBonesSceneSecond"));
        Assert.True(l.Drawn("XrayMachineSwellBack"));

        // The needle uses the main-panel press message, not Second, and covers the four segments
        // in order.
        l.Stitch("SurgicalNeedleSwell", "IncreaseTheLayerSortingOrder", "StitchSwell1", "StitchSwell2", "StitchSwell3", "StitchSwell4");
        Assert.Equal("4", l["Stitch"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(l.Active("StitchSwell5"));
        Assert.True(l.Active("Star3"));
        l.HoldUntil("BandageRollSwell", "BandageSwell1", () => l.Active("Star4"));
        Assert.True(l.Drawn("BandageSwell1") && l.Drawn("BandageSwell2"));
        Assert.False(l.Active("BandageSwell"));
        // Cooling the swelling is the last step here; it brings Star5 and the next button.
        l.Treat("IcePackSwell", "Swell");
        Assert.True(l.Active("Star5"));
        Assert.True(l.Active("NextButtonInSecondScene"));
        Assert.Equal(1, PlayerPrefs.GetInt("ThirdScene"));
    }

    [Fact]
    public void ThirdTreatmentKillsTheBugsThenCoolsCleansStitchesXraysAndFixesTheBone()
    {
        Level l = Start("forCharacterTwoThree");
        // This level has four main-panel stars, and its bone-panel stars are checked as BonesStar5
        // and BonesStar6.
        l.Tools<MovementOfToolsSecond, TheActualGameplayOnToolsSecondTwo>(l.tools, "", "IcePackBug", "TweezerCottonBug", "VaccumBug", "SurgicalNeedleBug");
        l.Stars(l.tools, 4);
        l.Animated(l.tools, true, "XrayMachineBug", "TweezerBug1", "TweezerBug2");
        l.Animated(l.tools, false, "XrayMachineBugBack");
        l["XrayMachineBug"].AddComponent<BoxCollider>();
        // CutBug5 and CutBug10 are plain problems whose sprite names are checked after stitching;
        // the two Segments groups are the parts that are stitched.
        l.Problems(l.problems, "Bug1", "Bug2", "Bug3", "Bug4", "SwellBug", "RednessBug1", "RednessBug2", "WhitenessBug1", "WhitenessBug2", "CutBug5", "CutBug10");
        l.Segments(l.problems, "CutBug1", "CutBug2", "CutBug3", "CutBug4");
        l.Segments(l.problems, "CutBug6", "CutBug7", "CutBug8", "CutBug9");
        GameObject bones = BonesPanel(l, "BrokenBonesSceneThird");
        l.Tools<MovementOfToolsSecond, TheActualGameplayOnToolsSecondTwo>(bones, "", "BoneOintmentBug", "BonePlateBug");
        l.Stars(bones, 6, "Bones");
        GameObject boneProblems = Host.Object("Problems", bones);
        l.Problems(boneProblems, "BoneRednessBug1", "BoneRednessBug2", "BrokenBoneBug1");
        l.Hidden(boneProblems, "BrokenBoneBug2");
        l.Sprites(boneProblems, false, "Ring31");
        Host.Prefabs("IcePackBugTUT", "TweezerCottonBugTUT", "VaccumBugTUT", "SurgicalNeedleBugTUT", "XrayMachineBugTUT", "BugTUT", "BoneOintmentBugTUT", "BonePlateBugTUT", "particleEffectOnTeeth", "sprayParticle", "brushFogParticle", "whitegoo");
        l.root.AddComponent<ToolColliderEnableDisableScriptForCharacterSecondTwo>();
        Host.WireAll();
        Host.Run(0.5f);

        // The ice pack's collider is off before any bug is killed.
        Assert.False(l["IcePackBug"].GetComponent<BoxCollider>().enabled);
        foreach (string bug in new[] { "Bug1", "Bug2", "Bug3", "Bug4" })
        {
            // The bug's button: a tap kills it.
            SoundManager.instance.BugKill();
            l[bug].SetActive(false);
            Assert.Equal("bug", SoundManager.instance.audioSource2.clip.name);
        }
        // The short run gives the game a frame to respond to the last bug before the ice pack is
        // used.
        Host.Run(0.1f);
        l.Treat("IcePackBug", "SwellBug");
        Assert.True(l.Active("Star1"));
        l.Treat("TweezerCottonBug", "RednessBug1", "RednessBug2");
        // The Animator's state shows that the second tweezer animation ran last, and both tweezer
        // animations are hidden afterwards.
        Assert.Equal("TweezerBug2", l["TweezerBug2"].GetComponent<Animator>().state);
        Assert.False(l.Active("TweezerBug1") || l.Active("TweezerBug2"));
        Assert.True(l.Active("Star2"));
        l.Treat("VaccumBug", "WhitenessBug1", "WhitenessBug2");
        Assert.True(l.Active("Star3"));
        // Both segment groups are stitched in one call, using the main-panel press message.
        l.Stitch("SurgicalNeedleBug", "IncreaseTheLayerSortingOrder", "CutBug1", "CutBug2", "CutBug3", "CutBug4", "CutBug6", "CutBug7", "CutBug8", "CutBug9");
        Assert.Equal("16", l["CutBug5"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("12", l["CutBug10"].GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(l.Active("Star4"));

        // The x-ray: the blue overlay after 3 s, the broken-bones panel after 5 s.
        Assert.True(l["XrayMachineBug"].GetComponent<Animator>().enabled);
        Host.Run(2.5f);
        Assert.True(l.Drawn("BlueXray"));
        Assert.False(l.Active("BrokenBonesSceneThird"));
        Host.Run(2f);
        Assert.True(l.Active("BrokenBonesSceneThird"));
        l.TreatWith("BoneOintmentBug", Second, "BoneRednessBug1", "BoneRednessBug2");
        Assert.True(l.Active("BonesStar5"));
        Assert.False(l.Drawn("XrayMachineBug"));
        l.TreatWith("BonePlateBug", Second, "BrokenBoneBug1");
        // After the plate step, BrokenBoneBug2, hidden at setup, is drawn and Ring31 is gone.
        Assert.True(l.Drawn("BrokenBoneBug2"));
        Assert.False(l.Active("Ring31"));
        Assert.True(l.Active("BonesStar6"));
        // No extra wait is run in this level between BonesStar6, the back animation and the next
        // button.
        Assert.True(l.Drawn("XrayMachineBugBack"));
        Assert.True(l.Active("NextButtonInSecondScene"));
        Assert.Equal(1, PlayerPrefs.GetInt("ThirdScene"));
    }
}
