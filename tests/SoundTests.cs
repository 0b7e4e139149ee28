/*
 * Each test builds the scene one or more times with Launch and reads SoundManager.instance.
 * PlayerPrefs carry over between launches within a test, and the mute test depends on that.
 * Effects are triggered by sending each method name to the manager's object and checked on
 * audioSource2; the music plays on audioSource1.
 */
using UnityEngine;
using Xunit;

// The sound manager: the saved on/off setting, the music, the mute button and the effects.
public class SoundTests : SceneTest
{
    static SoundManager Launch()
    {
        Host.Panel("Panel", null);
        Host.Run(0.1f);
        return SoundManager.instance;
    }

    [Fact]
    public void TheFirstLaunchTurnsSoundOnSavesItAndPlaysTheMusic()
    {
        SoundManager sound = Launch();
        Assert.True(sound.isSounPlay);
        Assert.Equal(1, PlayerPrefs.GetInt("FootDoctorGameSound"));
        Assert.Equal(1, PlayerPrefs.GetInt("FootDoctorGameFirstTimeInstall"));
        Assert.Equal("backGroundMusic", sound.audioSource1.clip.name);
        Assert.True(sound.audioSource1.isPlaying && sound.audioSource1.loop);
        Assert.False(sound.muteBtn.activeSelf);
    }

    [Fact]
    public void TheMuteToggleIsSavedAndUsedAtTheNextLaunch()
    {
        SoundManager sound = Launch();
        sound.SoundButtonOnOff();
        Host.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("FootDoctorGameSound"));
        // Muting while the music plays drops its volume to 0 rather than stopping it. At the next
        // launch, with sound saved off, the music is not playing at all.
        Assert.Equal(0f, sound.audioSource1.volume);
        Assert.True(sound.muteBtn.activeSelf);

        sound = Launch();
        Assert.False(sound.isSounPlay);
        Assert.False(sound.audioSource1.isPlaying);
        Assert.True(sound.muteBtn.activeSelf);
        sound.SoundButtonOnOff();
        Assert.Equal(1, PlayerPrefs.GetInt("FootDoctorGameSound"));

        sound = Launch();
        Assert.True(sound.isSounPlay);
        Assert.True(sound.audioSource1.isPlaying);
        Assert.False(sound.muteBtn.activeSelf);
    }

    /// <summary>
    /// Pairs of an effect method name and the clip name it is expected to play.
    /// </summary>
    static readonly string[][] Effects =
    {
        new[] { "VaccumCleaner", "vaccum" }, new[] { "ButtonSound", "button" }, new[] { "TweezerCotton", "rub" },
        new[] { "SprayingOnProblems", "spray" }, new[] { "Apply", "apply" }, new[] { "XrayMachine", "xray" },
        new[] { "Massager", "footmassager" }, new[] { "IcePack", "ice" }, new[] { "BugKill", "bug" },
        new[] { "WaterShower", "shower" }, new[] { "ScissorCut", "scissor" }, new[] { "LevelUp", "level" },
        new[] { "WinningSound", "gameCompleteSound" }, new[] { "PlayClickSound", "click" },
    };

    [Fact]
    public void EachEffectPlaysItsClipOnlyWhileSoundIsOn()
    {
        SoundManager sound = Launch();
        foreach (string[] effect in Effects)
        {
            // Stopping before each send makes isPlaying reflect only the effect just sent.
            sound.audioSource2.Stop();
            Host.Send(sound.gameObject, effect[0]);
            Assert.True(sound.audioSource2.isPlaying, effect[0]);
            Assert.Equal(effect[1], sound.audioSource2.clip.name);
        }

        sound.SoundButtonOnOff();
        foreach (string[] effect in Effects)
        {
            sound.audioSource2.Stop();
            Host.Send(sound.gameObject, effect[0]);
            Assert.False(sound.audioSource2.isPlaying, effect[0]);
        }
    }
}
