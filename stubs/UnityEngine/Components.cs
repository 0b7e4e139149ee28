// Stand-in for the Unity engine's built-in components that src/ uses: colliders, rigidbody,
// renderers and sprites, animator, particle system, audio and camera. Nothing is drawn or heard;
// each keeps the state that the scripts set and read.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;

        // The Rigidbody on this object or a parent.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public bool useGravity;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Bounds bounds;
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public class Animator : Behaviour
    {
        public string state;

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        private bool playing;
        private double startedAt;

        // From Play until Stop, or until a clip that does not loop has played its length.
        public bool isPlaying
        {
            get { return playing && clip != null && (loop || Engine.Now - startedAt < clip.length); }
        }

        public void Play()
        {
            playing = clip != null;
            startedAt = Engine.Now;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        // The camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Transform t in Engine.AllTransforms())
                    if (t.gameObject.tag == "MainCamera" && t.gameObject.GetComponent<Camera>() != null)
                        return t.gameObject.GetComponent<Camera>();
                return null;
            }
        }
    }
}
