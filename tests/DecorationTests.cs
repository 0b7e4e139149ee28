using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The decorations: pendulum, background fit, spray flicker and draw order.
public class DecorationTests : SceneTest
{
    [Fact]
    public void PendulumSwingsTheZTiltBetweenMinusAngleAndAngleKeepingXAndY()
    {
        GameObject lamp = new GameObject("Lamp");
        lamp.transform.localRotation = Quaternion.Euler(10f, 30f, 0f);
        MovePendulum pendulum = lamp.AddComponent<MovePendulum>();
        pendulum.angle = 20f;
        pendulum.speed = 2f;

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
            float signed = z > 180f ? z - 360f : z;
            least = System.Math.Min(least, signed);
            most = System.Math.Max(most, signed);
            Assert.Equal(10f, lamp.transform.eulerAngles.x, 0);
            Assert.Equal(30f, lamp.transform.eulerAngles.y, 0);
        }
        Assert.Equal(-20f, least, 0);
        Assert.Equal(20f, most, 0);
    }
}
