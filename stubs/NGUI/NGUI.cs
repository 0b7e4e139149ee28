// Stand-in for the NGUI user-interface plug-in's classes that src/ calls: UIDragObject (the drag
// handler whose enabled flag the tools switch), TweenPosition and TweenAlpha. A tween runs from
// Play, moving its value from `from` to `to` over `duration` seconds, then stops.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    private float elapsed;
    private bool playing;

    public void ResetToBeginning()
    {
        elapsed = 0f;
        Sample(0f);
    }

    public void Play()
    {
        playing = true;
    }

    void Update()
    {
        if (!playing) return;
        elapsed += Time.deltaTime;
        float factor = duration > 0f ? System.Math.Min(elapsed / duration, 1f) : 1f;
        Sample(factor);
        if (factor >= 1f) playing = false;
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor)
    {
        transform.localPosition = new Vector3(from.x + (to.x - from.x) * factor, from.y + (to.y - from.y) * factor, from.z + (to.z - from.z) * factor);
    }
}

// Tweens the alpha of the object's SpriteRenderer.
public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;

    protected override void Sample(float factor)
    {
        SpriteRenderer r = GetComponent<SpriteRenderer>();
        Color c = r.color;
        c.a = from + (to - from) * factor;
        r.color = c;
    }
}
