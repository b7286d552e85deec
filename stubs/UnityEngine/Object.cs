// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): a destroyed object equals null, Instantiate copies a whole hierarchy with its
// components and field values, and lifecycle messages are found by name as the engine finds them.
// No renderer and no physics: nothing here draws or collides.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return objectName; }
        internal virtual void SetName(string value) { objectName = value; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Engine.Copy(original, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Copy(original, t => { t.position = position; t.rotation = rotation; });
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Removes the object at the end of the frame, or once t seconds have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj) Engine.ScheduleDestroy(obj, Time.time + t);
        }

        /// <summary>
        /// The stub marks the root of the target's hierarchy, so a child keeps its whole tree
        /// alive. Unity acts only on root objects, or components on them, and logs a warning for
        /// any other object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            go.Root.keptOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab, keptOnLoad, visible;
        bool active = true;

        public Transform transform { get; internal set; }
        public string tag { get; set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            transform = new Transform();
            Attach(transform);
            Engine.Register(this);
        }

        internal GameObject Root { get { return transform.parent == null ? this : transform.parent.gameObject.Root; } }
        internal bool InScene { get { return !destroyed && !Root.isPrefab; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool Live { get { return InScene && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = Live;
            active = value;
            Engine.LiveChanged(this, was);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            if (c is Transform) transform = (Transform)c;
            if (!components.Contains(c)) components.Add(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is Transform)
            {
                // A RectTransform takes the place of the plain Transform, keeping its place in the tree.
                var old = transform;
                components.Remove(old);
                Attach(c);
                ((Transform)c).TakeOver(old);
                return c;
            }
            Attach(c);
            if (Live && !Engine.Loading) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T) return (T)(object)c;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        /// <summary>
        /// Any tag string is accepted here, and one that is not defined gives null in this stub, or
        /// an empty array from FindGameObjectsWithTag. Unity throws a UnityException for a tag that
        /// is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.SceneObjects.FirstOrDefault(g => g.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.SceneObjects.Where(g => g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal bool awoken, started, enabledCalled;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        internal override string GetName() { return gameObject.name; }
        internal override void SetName(string value) { gameObject.name = value; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.Live) Engine.SetEnabled(this, value);
            }
        }

        public bool isActiveAndEnabled { get { return isEnabled && gameObject.Live; } }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method (private or inherited too) after time seconds.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke() { Engine.CancelInvokes(this, null); }

        public void CancelInvoke(string methodName) { Engine.CancelInvokes(this, methodName); }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            // No scale is modelled. A child's world position is only its parent's position plus
            // the rotated local offset, whereas Unity also applies the parent's scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            bool was = gameObject.Live;
            Vector3 pos = position;
            Quaternion rot = rotation;
            Reparent(p);
            if (worldPositionStays) { position = pos; rotation = rot; }
            Engine.LiveChanged(gameObject, was);
        }

        internal void Reparent(Transform p)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
        }

        internal void TakeOver(Transform old)
        {
            localPosition = old.localPosition;
            localRotation = old.localRotation;
            Reparent(old.parentTransform);
            if (old.parentTransform != null) old.parentTransform.children.Remove(old);
            foreach (Transform c in old.children.ToList()) c.Reparent(this);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

        /// <summary>Moves along the object's own axes, as the engine's default does.</summary>
        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        /// <summary>Size of the rectangle; rect is centred on the pivot.</summary>
        public Vector2 sizeDelta;
        /// <summary>
        /// The pivot is fixed at the centre and sizeDelta is taken as the full size. In Unity, rect
        /// follows the pivot and the anchors, and it is centred only for a 0.5 pivot.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
    }
}
