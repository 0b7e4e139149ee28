// Stand-in for the Unity engine's object model (UnityEngine.Object, Component, Behaviour,
// MonoBehaviour, GameObject, Transform): the engine is not rebuilt, this holds only what the
// scripts in src/ call, plus what a host needs to build a scene in code. Frames run in Engine.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original)
        {
            return original.Clone(null, original.name + "(Clone)");
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null) Engine.ScheduleDestroy(obj, t);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies field values only, so a copied component's references to
            // objects in the original's hierarchy still point at the original's objects; Unity's
            // Instantiate points such references at the matching objects in the clone.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so setting it runs nothing at that moment, whereas in Unity
        /// switching enabled on a MonoBehaviour of an active object calls OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int resumeFrame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            Engine.Step(c);
            return c;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
            copy.started = false;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        private bool active = true;

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(transform);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (!value) Engine.StopInactiveCoroutines();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T) return c as T;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T) found.Add(c as T);
            return found.ToArray();
        }

        // A plain name finds the first active object of that name; a path (with '/') is followed
        // from a root ("/A/B") or from an object of the first name anywhere ("A/B"), active or not.
        public static GameObject Find(string name)
        {
            if (name.IndexOf('/') < 0)
            {
                foreach (Transform t in Engine.AllTransforms())
                    if (t.name == name && t.gameObject.activeInHierarchy) return t.gameObject;
                return null;
            }
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (Transform t in Engine.AllTransforms())
            {
                if (t.name != parts[0] || (fromRoot && t.parent != null)) continue;
                Transform found = t;
                for (int i = 1; i < parts.Length && found != null; i++)
                    found = found.FindChild(parts[i]);
                if (found != null) return found.gameObject;
            }
            return null;
        }

        internal GameObject Clone(Transform parent, string cloneName)
        {
            GameObject copy = new GameObject(cloneName) { tag = tag, active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            copy.transform.parent = parent;
            foreach (Component c in components)
                if (!(c is Transform)) copy.components.Add(c.CloneFor(copy));
            foreach (Transform child in transform.children)
                child.gameObject.Clone(copy.transform, child.name);
            return copy;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            // The setter keeps localPosition, localRotation and localScale as they are, so the
            // world pose follows the new parent; Unity's parent setter keeps the world pose and
            // changes the local values instead.
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                else Engine.roots.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else Engine.roots.Add(this);
            }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : parent.rotation.Inverse() * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        internal Transform FindChild(string childName)
        {
            foreach (Transform child in children)
                if (child.name == childName) return child;
            return null;
        }
    }
}
