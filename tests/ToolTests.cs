/*
 * Each test builds one tool on a panel with drag, tween and one of the three MovementOfTools
 * scripts, then drives it by sending its press and release messages. PressDragRelease checks scale
 * and sorting order on press and release, then the tween home. HomePanelLocks opens the home panel
 * and checks that the tool then ignores drag and press, and release for patients 1 and 2, until
 * the panel closes.
 */
using UnityEngine;
using Xunit;

// Tool handling: press, drag and release, and the home panel that locks the tools.
public class ToolTests : SceneTest
{
    /// <summary>
    /// The rest position every tool starts from and is expected to tween back to.
    /// </summary>
    static readonly Vector3 Start = new Vector3(10f, 20f, 0f);

    static GameObject Tool<M>(string name) where M : MonoBehaviour, new()
    {
        GameObject panel = Host.Panel("Panel", null);
        // Created inactive; HomePanelLocks turns it on to lock the tool.
        Host.Object("HomeButtonPanel", panel, false);
        GameObject tool = Host.Sprite(name, panel);
        tool.AddComponent<BoxCollider>();
        tool.AddComponent<UIDragObject>();
        tool.AddComponent<TweenPosition>();
        tool.AddComponent<M>();
        tool.transform.localPosition = Start;
        Host.WireAll();
        Host.Run(0.1f);
        return tool;
    }

    // A press enlarges the tool and raises it; a release gives it its resting size, stops the tool
    // sound, tweens it back in 0.7 s and lowers it again after 0.5 s.
    static void PressDragRelease(GameObject tool, string press, Vector3 pressed, int raised, Vector3 rest, int lowered)
    {
        SpriteRenderer r = tool.GetComponent<SpriteRenderer>();
        AudioSource effects = SoundManager.instance.audioSource2;
        Host.Send(tool, press);
        Assert.Equal(pressed, tool.transform.localScale);
        Assert.Equal(raised, r.sortingOrder);
        Host.Send(tool, "whenDraggingThisGameobject");
        tool.transform.localPosition = new Vector3(100f, 50f, 0f);
        // Plays an effect so the release can be shown to stop it.
        SoundManager.instance.Apply();
        Assert.True(effects.isPlaying);

        Host.Send(tool, "ReleaseAndReposition");
        Assert.Equal(rest, tool.transform.localScale);
        Assert.False(effects.isPlaying);
        // At 0.4 s the tool is still raised and part of the way home, with its x strictly between
        // the start of 10 and the dragged 100.
        Host.Run(0.4f);
        Assert.Equal(raised, r.sortingOrder);
        Assert.InRange(tool.transform.localPosition.x, 11f, 99f);
        // At 0.6 s the 0.5 s delay has passed and the order drops; at 0.8 s the 0.7 s tween has
        // ended back at Start.
        Host.Run(0.2f);
        Assert.Equal(lowered, r.sortingOrder);
        Host.Run(0.2f);
        Assert.Equal(Start, tool.transform.localPosition);
    }

    [Fact]
    public void PatientOneToolsEnlargeOnPressAndGoBackOnRelease()
    {
        PressDragRelease(Tool<MovementOfToolsFirst>("IcePack"), "IncreaseTheLayerSortingOrder", new Vector3(65, 60, 0), 8, new Vector3(55, 50, 0), 5);
    }

    [Fact]
    public void PatientTwoToolsEnlargeOnPressAndGoBackOnRelease()
    {
        PressDragRelease(Tool<MovementOfToolsSecond>("Scissor"), "IncreaseTheLayerSortingOrder", new Vector3(120, 90, 0), 5, new Vector3(100, 60, 0), 4);
        // A bones-panel tool uses the Second press message and a far smaller scale: 1.2 by 1 when
        // pressed and 1 by 0.8 at rest.
        PressDragRelease(Tool<MovementOfToolsSecond>("BonePlate"), "IncreaseTheLayerSortingOrderSecond", new Vector3(1.2f, 1, 0), 9, new Vector3(1, 0.8f, 0), 8);
    }

    [Fact]
    public void PatientThreeToolsEnlargeOnPressAndGoBackOnRelease()
    {
        PressDragRelease(Tool<MovementOfToolsThird>("NailClipper"), "IncreaseTheLayerSortingOrder", new Vector3(80, 65, 0), 6, new Vector3(60, 50, 0), 7);
    }

    static void HomePanelLocks(GameObject tool, bool checkRelease)
    {
        GameObject home = GameObject.Find("/UI Root/Camera/Panel/HomeButtonPanel");
        home.SetActive(true);
        // One run after opening the panel is expected to be enough for drag to be disabled.
        Host.Run(0.1f);
        Assert.False(tool.GetComponent<UIDragObject>().enabled);
        Host.Send(tool, "IncreaseTheLayerSortingOrder");
        // The press leaves the scale at 1 and the order at 0, the values the sprite had before it.
        Assert.Equal(new Vector3(1, 1, 1), tool.transform.localScale);
        Assert.Equal(0, tool.GetComponent<SpriteRenderer>().sortingOrder);
        if (checkRelease)
        {
            tool.transform.localPosition = new Vector3(30f, 30f, 0f);
            Host.Send(tool, "ReleaseAndReposition");
            Host.Run(1f);
            // Even after a full second, the release has neither tweened the tool home nor resized
            // it.
            Assert.Equal(new Vector3(30f, 30f, 0f), tool.transform.localPosition);
            Assert.Equal(new Vector3(1, 1, 1), tool.transform.localScale);
        }
        home.SetActive(false);
        // Closing the panel and running once gives drag back.
        Host.Run(0.1f);
        Assert.True(tool.GetComponent<UIDragObject>().enabled);
    }

    [Fact]
    public void WhileTheHomePanelIsOpenToolsCannotBeDraggedPressedOrReleased()
    {
        HomePanelLocks(Tool<MovementOfToolsFirst>("Syringe"), true);
        HomePanelLocks(Tool<MovementOfToolsSecond>("BandAid"), true);
        // Patient 3's tools skip only their resizing on a release while the panel is open.
        HomePanelLocks(Tool<MovementOfToolsThird>("FootFile"), false);
    }
}
