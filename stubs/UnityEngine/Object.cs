// Stand-in for the Unity engine: objects, components, scripts and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null check, whereas Unity's bool conversion also gives false for an object that
        /// has been destroyed.
        /// </summary>
        public static implicit operator bool(Object exists) => exists is not null;

        // Copies original (a GameObject) into the scene as "<name>(Clone)" and runs the copy's Awake.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)(Object)Scene.Clone((GameObject)(Object)original, position, rotation);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        /// <summary>
        /// Any string is accepted here, whereas Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag = "Untagged";

        // A new object is not in the scene until the host loads it as a root, so it can serve as a prefab.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public GameObject gameObject => this;

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType) => Attach((Component)Activator.CreateInstance(componentType, true));

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            // A script gets Awake only once its object is in the scene, whereas Unity runs Awake
            // during AddComponent on an active object.
            if (inScene)
            {
                Scene.Add(component);
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so enabling or disabling calls no OnEnable or OnDisable as Unity's
        /// property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName) => Scene.StartCoroutine((System.Collections.IEnumerator)Scene.Call(this, methodName));

        // A fresh script with the original's public field values, as an engine copies serialized fields.
        internal override Component Clone()
        {
            Component copy = (Component)Activator.CreateInstance(GetType());
            // Only public fields are copied, and reference values are shared with the original.
            // Unity also copies private serialized fields, gives the copy its own serialized lists
            // and arrays, and points references into the copied hierarchy at the copy.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                field.SetValue(copy, field.GetValue(this));
            }
            return copy;
        }
    }

    public class Transform : Component
    {
        static long clock;

        Vector3 localPosition;
        Quaternion turn = Quaternion.identity;
        Vector3 size = new Vector3(1, 1, 1);
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        // Clock readings of the last change to this transform's own place (position, scale or
        // parent) and to its own rotation, so that the scene sees which boxes moved.
        long placed;
        long turned;

        Transform()
        {
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
            set
            {
                localPosition = parentTransform == null ? value : Divide(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale);
                placed = ++clock;
            }
        }

        public Quaternion localRotation
        {
            get => turn;
            set
            {
                turn = value;
                turned = ++clock;
            }
        }

        public Vector3 localScale
        {
            get => size;
            set
            {
                size = value;
                placed = ++clock;
            }
        }

        internal static long now => clock;

        // The last change that moved or resized this transform in the world.
        internal long movedAt => parentTransform == null ? placed : Math.Max(placed, Math.Max(parentTransform.movedAt, parentTransform.turned));

        /// <summary>
        /// Internal here, as is lossyScale, while Unity exposes both as public.
        /// </summary>
        internal Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        // Setting the parent keeps the world position, rotation and scale.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                Vector3 worldScale = lossyScale;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
                localScale = value == null ? worldScale : Divide(worldScale, value.lossyScale);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        // Turns about the object's own axes, in degrees.
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        static Vector3 Divide(Vector3 a, Vector3 b) => new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }
}
