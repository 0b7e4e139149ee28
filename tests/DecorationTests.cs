/*
 * Checks four decoration scripts by building their objects in code and stepping frames: a
 * pendulum's Z tilt, a background scaled to the camera's view, two spray sprites taking turns, and
 * the sorting order and layer given to particle and text renderers. Each test starts from the
 * empty scene that SceneTest gives it. The assembly attribute runs the tests one at a time because
 * Engine and PlayerPrefs are static and shared by all of them.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The decorations: pendulum, background fit, spray flicker and draw order.
public class DecorationTests : SceneTest
{
    [Fact]
    public void PendulumSwingsTheZTiltBetweenMinusAngleAndAngleKeepingXAndY()
    {
        GameObject lamp = Host.Object("Lamp");
        lamp.transform.localRotation = Quaternion.Euler(10f, 30f, 0f);
        MovePendulum pendulum = lamp.AddComponent<MovePendulum>();
        pendulum.angle = 20f;
        pendulum.speed = 2f;

        // After one very short frame the Z angle reads 340, which is -20 (the -angle end) because
        // eulerAngles reports 0 to 360, and X and Y keep the 10 and 30 set above.
        Engine.Frame(0.001f);
        Vector3 start = lamp.transform.eulerAngles;
        Assert.Equal(340f, start.z, 0);
        Assert.Equal(10f, start.x, 0);
        Assert.Equal(30f, start.y, 0);

        float least = 360f, most = 0f;
        for (int i = 0; i < 200; i++)
        {
            Engine.Frame(0.02f);
            float z = lamp.transform.eulerAngles.z;
            // Maps 0..360 to -180..180, so 350 becomes -10; over 200 frames of 0.02 s (4 s at
            // speed 2), the least and most tilts seen must reach -20 and 20.
            float signed = z > 180f ? z - 360f : z;
            least = System.Math.Min(least, signed);
            most = System.Math.Max(most, signed);
            Assert.Equal(10f, lamp.transform.eulerAngles.x, 0);
            Assert.Equal(30f, lamp.transform.eulerAngles.y, 0);
        }
        Assert.Equal(-20f, least, 0);
        Assert.Equal(20f, most, 0);
    }

    [Fact]
    public void TheBackgroundIsScaledToTheCamerasView()
    {
        GameObject camera = Host.Object("Camera");
        camera.tag = "MainCamera";
        // With orthographicSize 5 and an 800 by 400 screen, the view is 10 units high and 20 wide,
        // so a 2 by 1 sprite needs a scale of 20/2 = 10 on X and 10/1 = 10 on Y, as asserted
        // below.
        camera.AddComponent<Camera>().orthographicSize = 5f;
        Screen.width = 800;
        Screen.height = 400;
        GameObject background = Host.Sprite("Background");
        background.GetComponent<SpriteRenderer>().sprite.bounds = new Bounds { size = new Vector3(2f, 1f, 0f) };
        background.AddComponent<ResizeSprite>();
        Engine.Frame(0.02f);
        Assert.Equal(new Vector3(10f, 10f, 0f), background.transform.localScale);
        Assert.Equal(new Vector3(75f, 50.6f, 0f), background.transform.localPosition);
    }

    [Fact]
    public void TheTwoSprayTexturesTakeTurnsEvery015Seconds()
    {
        GameObject spray = Host.Object("Spray");
        SacerSpriteAnim anim = spray.AddComponent<SacerSpriteAnim>();
        anim.SacerSprayTexture1 = Host.Sprite("Texture1", spray);
        anim.SacerSprayTexture2 = Host.Sprite("Texture2", spray, false);
        // Texture2 starts hidden. After each 0.1 s frame exactly one texture must show, with
        // Texture1 off at 0.1 and 0.2 s and on at 0.3 and 0.4 s.
        bool[] firstShown = new bool[4];
        for (int i = 0; i < 4; i++)
        {
            Engine.Frame(0.1f);
            firstShown[i] = anim.SacerSprayTexture1.activeSelf;
            Assert.NotEqual(firstShown[i], anim.SacerSprayTexture2.activeSelf);
        }
        Assert.Equal(new[] { false, false, true, true }, firstShown);
    }

    [Fact]
    public void ParticlesAndTextGetTheirSortingOrderAndLayer()
    {
        GameObject particles = Host.Object("Particles");
        particles.AddComponent<ParticleSystem>();
        Renderer particleRenderer = particles.AddComponent<Renderer>();
        particles.AddComponent<SortingOrderOfParticleSystem>();
        GameObject text = Host.Object("Text");
        Renderer textRenderer = text.AddComponent<Renderer>();
        text.AddComponent<SortingOrderOfText>().sortingOrder = 3;
        Engine.Frame(0.02f);
        Assert.Equal(5, particleRenderer.sortingOrder);
        Assert.Equal("new", particleRenderer.sortingLayerName);
        Assert.Equal(3, textRenderer.sortingOrder);
        Assert.Equal("new2", textRenderer.sortingLayerName);
    }
}
