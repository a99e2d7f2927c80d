// Stand-in for the game engine: scene objects and their components. An object is in the running
// scene from the moment it is made; there is no parent-child hierarchy, so local and world
// rotations are the same and a search "in children" looks at the object itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied here, and any other original throws on this cast.
            // Unity also accepts a component: it copies that component's whole object and returns
            // the copied component.
            GameObject source = (GameObject)(Object)original;
            GameObject copy = new GameObject(source.name + "(Clone)", source.activeSelf) { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.Components.Where(c => !(c is Transform)))
                copy.Attach(component.Copy());
            return (T)(Object)copy;
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf = active;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public Transform transform { get; }

        public IReadOnlyList<Component> Components => components;

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            // OnEnable is sent even to a disabled behaviour, and Awake is never sent by these
            // stubs. Unity runs Awake first and calls OnEnable only on enabled behaviours.
            if (activeSelf)
                Host.Send(component, "OnEnable");
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            foreach (Component component in components.ToList())
                Host.Send(component, value ? "OnEnable" : "OnDisable");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position = new Vector3(0f, 0f, 0f);
        public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>The rotation as the angles Quaternion.Euler takes, each in [0, 360) degrees.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rotation;
                return new Vector3(Degrees(Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1))),
                    Degrees(Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y))),
                    Degrees(Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))));
            }
        }

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

        public Quaternion localRotation
        {
            get => rotation;
            set => rotation = value;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Translate(Vector3 translation)
        {
            Vector3 step = rotation * translation;
            position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so changing it sends no OnEnable or OnDisable, unlike Unity's
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class Texture : Object
    {
    }

    /// <summary>Nothing is rendered, so a texture keeps no pixels.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
        }

        public void SetPixels(Color[] colors)
        {
        }

        public void Apply()
        {
        }
    }

    public class Font : Object
    {
    }

    /// <summary>
    /// This attribute has no effect here, while Unity adds the required component automatically.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public static class Resources
    {
        /// <summary>
        /// A texture named after the file Resources/&lt;path&gt;.&lt;any extension&gt; beside the
        /// running program, or null when there is none. The image itself is not read.
        /// </summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            bool found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0;
            return found ? new Texture { name = Path.GetFileName(path) } : null;
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static float value => (float)source.NextDouble();
    }

    public static class Application
    {
        /// <summary>
        /// This only sets a flag that Player's loop checks; nothing stops at once.
        /// </summary>
        public static void Quit()
        {
            Host.QuitRequested = true;
        }
    }
}
