// Stand-in for the Unity engine: only what src/ButtonHandler.cs and the engine's part use.
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        // No clock here: the method runs at once.
        public void Invoke(string methodName, float time) =>
            GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(this, null);
    }

    public class GameObject
    {
        static readonly List<GameObject> all = [];
        readonly List<Component> components = [];
        public string name;
        public string tag;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T GetComponent<T>() => components.Find(c => c is T) is T component ? component : default;
        public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);

        // Unity calls Start before the first Update: here, as the component is added.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Invoke("Start", 0);
            return component;
        }
    }

    public class Animator : Component
    {
        public string state = "";
        /// <summary>
        /// This only records the name, where Unity's Animator starts playing that state.
        /// </summary>
        public void Play(string stateName) => state = stateName;
    }

    public static class Time
    {
        /// <summary>
        /// This is a settable field here, where Unity's Time.deltaTime is read-only and measured
        /// each frame.
        /// </summary>
        public static float deltaTime;
    }

    public record WaitForSeconds(float seconds);
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public float fillAmount { get; set => field = float.Clamp(value, 0, 1); } = 1;
    }
}
