// Stands in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// plug-in uses, doing what it relies on, and the engine's part that the host program plays
// (SendMessage to run a component's Start or Update, and the frame clock Time.deltaTime).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;

namespace UnityEngine
{
    public enum HideFlags { None, DontSave }

    public enum Space { World, Self }

    public class Object
    {
        static readonly List<Object> live = new List<Object>();
        bool destroyed;

        public Object() { live.Add(this); }

        public string name { get; set; }
        public HideFlags hideFlags { get; set; }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
            if (aGone || bGone) return aGone && bGone;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object other) => (other == null || other is Object) && this == (Object)other;

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        internal static T[] FindAll<T>() => live.OfType<T>().ToArray();

        /// <summary>
        /// Unlike Unity's Instantiate, the copies here skip their constructors, field initializers
        /// and Awake, and private fields are copied too unless marked NonSerialized.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            // Each object of the hierarchy first gets an empty copy, so references inside the
            // hierarchy can be pointed into the copy; references to anything else stay shared.
            var copies = new Dictionary<object, object>(new SameObject());
            foreach (Transform part in original.GetComponentsInChildren<Transform>())
            {
                copies[part.gameObject] = Blank(part.gameObject);
                foreach (Component component in part.gameObject.components) copies[component] = Blank(component);
            }
            foreach (KeyValuePair<object, object> pair in copies.ToArray()) CopyFields(pair.Key, pair.Value, copies);
            var copy = (GameObject)copies[original];
            copy.transform.SetParent(null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.SetParent(parent);
            return copy;
        }

        static Object Blank(Object original)
        {
            var blank = (Object)FormatterServices.GetUninitializedObject(original.GetType());
            live.Add(blank);
            return blank;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> copies)
        {
            for (Type type = from.GetType(); type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!field.IsNotSerialized) field.SetValue(to, CopyValue(field.GetValue(from), copies));
        }

        // Plain objects, arrays and lists are copied; engine objects outside the hierarchy stay shared.
        static object CopyValue(object value, Dictionary<object, object> copies)
        {
            if (value == null || value is string || value.GetType().IsValueType) return value;
            if (copies.TryGetValue(value, out object copy)) return copy;
            if (value is Object) return value;
            if (value is Array array)
            {
                Array items = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                copies[value] = items;
                for (int i = 0; i < array.Length; i++) items.SetValue(CopyValue(array.GetValue(i), copies), i);
                return items;
            }
            if (value is IList list)
            {
                var items = (IList)Activator.CreateInstance(value.GetType());
                copies[value] = items;
                foreach (object item in list) items.Add(CopyValue(item, copies));
                return items;
            }
            copy = FormatterServices.GetUninitializedObject(value.GetType());
            copies[value] = copy;
            CopyFields(value, copy, copies);
            return copy;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        // Acts at once: the delay is not waited for.
        public static void Destroy(Object obj, float t)
        {
            if (obj is null) return;
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray()) Destroy(child.gameObject);
                gameObject.transform.SetParent(null);
                foreach (Component component in gameObject.components) Gone(component);
            }
            else if (obj is Component component) component.gameObject.components.Remove(component);
            // Unity waits until the end of the current frame even with no delay; here the object
            // compares equal to null and drops out of Resources.FindObjectsOfTypeAll as soon as
            // Destroy returns.
            Gone(obj);
        }

        static void Gone(Object obj)
        {
            obj.destroyed = true;
            live.Remove(obj);
        }

        // There are no scenes to unload here, so every object already persists.
        public static void DontDestroyOnLoad(Object target) { }

        sealed class SameObject : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        [ThreadStatic] static int constructing;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Adds what the component requires first, then creates it and runs its Awake at once.
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type needed in require.types)
                    if (!components.Any(needed.IsInstanceOfType)) AddComponent(needed);
            Component component;
            constructing++;
            try { component = (Component)Activator.CreateInstance(componentType, true); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            finally { constructing--; }
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        // As in the engine, a component's constructor may not look up components.
        public T GetComponent<T>() => constructing > 0
            ? throw new UnityException("GetComponent is not allowed to be called from a MonoBehaviour constructor, call it in Awake or Start instead.")
            : components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children) child.gameObject.Collect(found);
        }

        // Calls the named method (such as Start or Update) on each component that has one.
        public void SendMessage(string methodName)
        {
            // When no component has the method nothing happens here, while Unity's default
            // SendMessage logs an error for a missing receiver.
            foreach (Component component in components.ToArray()) Call(component, methodName);
        }

        static void Call(Component component, string methodName)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                try { method.Invoke(component, null); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                return;
            }
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    /// <summary>
    /// Can be made with new here, where Unity expects ScriptableObject.CreateInstance and warns on
    /// new.
    /// </summary>
    public class ScriptableObject : Object { }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// Position and rotation are plain fields that never combine with the parent's, so moving a
        /// parent leaves its children where they are, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent => parentTransform;
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type[] types;
        public RequireComponent(params Type[] types) { this.types = types; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1E-05f ? this * (1f / magnitude) : default(Vector3);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        // Turns by z degrees around the z axis, then x around the x axis, then y around the y axis.
        public static Quaternion Euler(Vector3 euler) =>
            AngleAxis(euler.y, new Vector3(0f, 1f, 0f)) * AngleAxis(euler.x, new Vector3(1f, 0f, 0f)) * AngleAxis(euler.z, new Vector3(0f, 0f, 1f));

        static Quaternion AngleAxis(float degrees, Vector3 axis)
        {
            double half = degrees * Math.PI / 360.0;
            float s = (float)Math.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v + 2w(u x v) + 2u x (u x v), with u the vector part of q.
            var u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(u, v) * 2f;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }
    }

    public class Material : Object
    {
        public Color color = new Color(1f, 1f, 1f);

        /// <summary>
        /// A material needs no shader here, unlike Unity, whose Material constructors take a shader
        /// or another material.
        /// </summary>
        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
        }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];
        [NonSerialized] bool ownsMaterials;

        // The renderer's own copies, made on first use, so changing them leaves the shared ones alone.
        public Material[] materials
        {
            get
            {
                if (!ownsMaterials) sharedMaterials = Array.ConvertAll(sharedMaterials, shared => new Material(shared));
                ownsMaterials = true;
                return (Material[])sharedMaterials.Clone();
            }
        }

        public Material material
        {
            set { sharedMaterials[0] = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class Rigidbody : Component
    {
        public Vector3 position, velocity;
    }

    public class ParticleSystem : Component
    {
        public bool loop;
        public Color startColor;
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }
        public int height { get; private set; }

        // Takes the image's size from its PNG header: width and height, big-endian, at bytes 16 and 20.
        public bool LoadImage(byte[] data)
        {
            // Unity decodes the whole PNG or JPG and returns false on data it cannot read; here
            // nothing is checked, data shorter than 24 bytes throws, and the result is always
            // true.
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, pivot = pivot };
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        // Straight lines between the keys, held level before the first and after the last.
        public float Evaluate(float time)
        {
            // Unity joins keys with cubic Hermite segments shaped by each key's tangents, which
            // Keyframe(time, value) leaves at zero, so values between keys differ from these
            // straight lines.
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
            return keys[keys.Length - 1].value;
        }
    }

    public static class Time
    {
        // The length of the frame being run, which the host sets.
        public static float deltaTime { get; set; }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// Unity's float Range can return max itself; NextDouble never reaches 1, so this one never
        /// does.
        /// </summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        // Every live object of that type, pooled and inactive ones too.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.FindAll<T>();
    }
}
