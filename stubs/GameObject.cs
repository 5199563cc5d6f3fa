// Stand-in for the Unity engine, which is not here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly GameObject parent;
        internal readonly List<Component> components = new List<Component>();
        readonly List<GameObject> children = new List<GameObject>();
        bool active = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
            AddComponent<RectTransform>();
            PlayerLoop.Objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return active && (parent == null || parent.activeInHierarchy); }
        }

        string Path
        {
            get { return parent == null ? name : parent.Path + "/" + name; }
        }

        // By name, or by the end of a path such as "Loading/fade".
        public static GameObject Find(string name)
        {
            return PlayerLoop.Objects.Find(x => x.activeInHierarchy && ("/" + x.Path).EndsWith("/" + name));
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
            {
                Changed(!was);
            }
        }

        void Changed(bool enabled)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                PlayerLoop.Changed(behaviour, enabled);
            }
            foreach (GameObject child in children.ToArray())
            {
                if (child.active)
                {
                    child.Changed(enabled);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(x => x is T);
        }
    }
}
