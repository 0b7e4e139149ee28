/*
 * Builds a panel with the game's buttons and a TakingPicNdSaving component, sets a 300 by 800
 * screen, then calls startTakingSnap and follows it frame by frame. The buttons are hidden and the
 * title shown, a PNG is written to the gallery folder, and then the buttons come back. Console
 * output is captured to check the toast, the gallery refresh call and whether an interstitial was
 * asked for.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

// The photo button: the screen, less its bottom fifteenth, saved as a PNG to the gallery.
public class PhotoTests : SceneTest
{
    const string Gallery = "/sdcard/FootDoctor/";
    static readonly string[] Buttons = { "BackFootBtn", "FrontFootBtn", "homeButton", "nextPatient", "Tray", "camerabtn", "MoreGamesBtn" };

    readonly StringWriter log = new StringWriter();
    readonly TextWriter standardOut = Console.Out;

    TakingPicNdSaving Build()
    {
        GameObject panel = Host.Panel("Panel", null);
        Host.Object("Ads").AddComponent<gameplayProperties>();
        foreach (string button in Buttons) Host.Sprite(button, panel);
        // camerabtn starts with its collider off; the first test expects it to be on after
        // startup.
        GameObject.Find("camerabtn").AddComponent<BoxCollider>().enabled = false;
        Host.Sprite("GameName", panel, false);
        TakingPicNdSaving photo = panel.AddComponent<TakingPicNdSaving>();
        Host.WireAll();
        Screen.width = 300;
        Screen.height = 800;
        Host.Run(0.1f);
        // Output is captured only after startup, so the log holds just what the photo step prints.
        Console.SetOut(log);
        return photo;
    }

    [Fact]
    public void ThePhotoHidesTheButtonsSavesTheScreenAsAPngAndAsksForTheGalleryRefresh()
    {
        TakingPicNdSaving photo = Build();
        Assert.True(photo.camerabtn.GetComponent<BoxCollider>().enabled);
        // The files present before the snap are listed so the new screenshot can be picked out by
        // difference, whatever else the folder holds.
        string[] before = Directory.Exists(Gallery) ? Directory.GetFiles(Gallery) : new string[0];
        string saved = null;
        try
        {
            photo.startTakingSnap();
            Assert.Contains("interstitial asked for", log.ToString());
            Assert.Equal("click", SoundManager.instance.audioSource2.clip.name);
            foreach (string button in Buttons) Assert.False(GameObject.Find("/UI Root/Camera/Panel/" + button).activeSelf, button);
            Assert.True(photo.GameName.activeSelf);

            Host.Run(0.07f);
            string[] added = Array.FindAll(Directory.GetFiles(Gallery), f => Array.IndexOf(before, f) < 0);
            saved = Assert.Single(added);
            Assert.StartsWith(Gallery + "Screenshot_", saved);
            byte[] png = File.ReadAllBytes(saved);
            Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
            // Width and height are read big-endian from the IHDR fields at bytes 16 and 20.
            Assert.Equal(300, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);
            // The height is 747: a fifteenth of 800 is 53.3 rows, and 800 minus 53 leaves 747.
            Assert.Equal(747, (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23]);
            // Assumes that the chunk right after IHDR is the only IDAT, with its length at byte 33
            // and its data starting at byte 41.
            int idat = (png[33] << 24) | (png[34] << 16) | (png[35] << 8) | png[36];
            MemoryStream pixels = new MemoryStream();
            new ZLibStream(new MemoryStream(png, 41, idat), CompressionMode.Decompress).CopyTo(pixels);
            // Each of the 747 rows has one filter byte plus 3 bytes for each of the 300 pixels, so
            // 747 × 901 = 673047 bytes with no alpha channel.
            Assert.Equal(747 * (1 + 3 * 300), pixels.Length);
            Assert.Contains("Toast: Saving To Gallery...", log.ToString());
            Assert.Contains("RefreshGallery(com.unity3d.player.UnityPlayer.currentActivity, " + saved + ")", log.ToString());

            // A second 0.07 s restores the buttons and hides the title again.
            Host.Run(0.07f);
            foreach (string button in Buttons) Assert.True(GameObject.Find("/UI Root/Camera/Panel/" + button).activeSelf, button);
            Assert.False(photo.GameName.activeSelf);
        }
        finally
        {
            Console.SetOut(standardOut);
            if (saved != null) File.Delete(saved);
        }
    }

    [Fact]
    public void WithTheNoAdsPurchaseNoInterstitialIsAskedFor()
    {
        TakingPicNdSaving photo = Build();
        // Set in test code only: the purchase itself is not part of these scripts.
        PlayerPrefs.SetInt("NOADSFootDoctor", 1);
        try
        {
            photo.startTakingSnap();
            Host.Run(0.15f);
        }
        finally
        {
            Console.SetOut(standardOut);
        }
        Assert.DoesNotContain("interstitial", log.ToString());
        Assert.Contains("Toast: Saving To Gallery...", log.ToString());
        // Only the screenshot whose path this test logged is deleted, and other gallery files are
        // left alone.
        foreach (string file in Directory.GetFiles(Gallery)) if (log.ToString().Contains(file)) File.Delete(file);
    }
}
