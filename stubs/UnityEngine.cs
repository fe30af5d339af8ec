// Stand-in for the Unity engine's scene objects (namespace UnityEngine): objects, components,
// behaviours, rendering, 2D physics and audio as the scripts call them. Unity cannot run here;
// nothing is drawn, simulated or played. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable CS0660, CS0661 // Unity compares objects with == alone

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name;

        internal virtual bool Alive => !destroyed;

        // A destroyed object equals null and tests false, as in Unity.
        public static implicit operator bool(Object o) => !(o is null) && o.Alive;
        public static bool operator ==(Object a, Object b) => a ? b && ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static GameObject Instantiate(GameObject original) => original.Copy();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy();
            copy.transform.position = position;
            return copy;
        }

        // Destroys the object at the end of the frame in which t seconds of game time have passed.
        public static void Destroy(GameObject obj, float t = 0f) => Engine.Destroy(obj, t);

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene)
                Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (active && !value)
                Engine.Message(this, "OnDisable");
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // The first component assignable to T, so GetComponent<Renderer> finds a SpriteRenderer.
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.active && o.tag == tag).ToArray();

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        // Calls the public or private method of that name on each of this object's behaviours.
        public void SendMessage(string methodName, object value)
        {
            if (!Engine.Message(this, methodName, value))
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        // A copy in the scene with copies of the components, as Instantiate makes it; Awake runs on them.
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.components.Clear();
            foreach (Component component in components)
                copy.components.Add(component.CloneFor(copy));
            Engine.Message(copy, "Awake");
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal override bool Alive => !(gameObject is null) && gameObject.Alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

        // World axes: none of the scripts translates an object that it also rotates.
        public void Translate(Vector3 translation) => position += translation;
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
            copy.started = false;
            return copy;
        }

        // Runs to the first yield now; the engine resumes it each frame after Update.
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component CloneFor(GameObject owner)
        {
            Renderer copy = (Renderer)base.CloneFor(owner);
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class SpriteRenderer : Renderer { }

    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public float orthographicSize = 5f;
        public float aspect => (float)Screen.width / Screen.height;
    }

    public enum ForceMode2D { Force, Impulse }

    // No physics simulation: the host delivers contacts, and forces only change the velocity.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse)
                velocity = velocity + force;
        }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class AudioClip : Object { }

    // There is no sound device: nothing is played.
    public class AudioSource : Behaviour
    {
        public bool mute;
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
