// Stand-in for the Unity engine, which is not here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static bool loaded;

        public static void Load()
        {
            loaded = true;
            List<MonoBehaviour> active = Active();
            active.ForEach(Awake);
            active.ForEach(x => x.Send("OnEnable"));
            active.ForEach(x => x.Send("Start"));
        }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.unscaledDeltaTime = deltaTime;
            // Coroutines that wait from this frame on are not in the copy.
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.wait -= deltaTime;
                if (coroutines.Contains(coroutine) && coroutine.wait <= 0)
                {
                    coroutines.Remove(coroutine);
                    Resume(coroutine);
                }
            }
            LeanTween.Update();
        }

        public static void Send(string message, object value)
        {
            Active().ForEach(x => x.Send(message, value));
        }

        public static void Unload()
        {
            Active().ForEach(x => x.Send("OnDisable"));
            Objects.Clear();
            coroutines.Clear();
            LeanTween.Clear();
            loaded = false;
        }

        internal static void Changed(MonoBehaviour behaviour, bool enabled)
        {
            if (!loaded)
            {
                return;
            }
            if (enabled)
            {
                Awake(behaviour);
                behaviour.Send("OnEnable");
            }
            else
            {
                behaviour.Send("OnDisable");
                coroutines.RemoveAll(x => x.owner == behaviour);
            }
        }

        internal static void Run(MonoBehaviour owner, string name, IEnumerator body)
        {
            Resume(new Coroutine { owner = owner, name = name, body = body });
        }

        internal static void Stop(MonoBehaviour owner, string name)
        {
            coroutines.RemoveAll(x => x.owner == owner && x.name == name);
        }

        static void Resume(Coroutine coroutine)
        {
            // A coroutine does not run on an inactive object.
            if (coroutine.owner.gameObject.activeInHierarchy && coroutine.body.MoveNext())
            {
                WaitForSeconds wait = coroutine.body.Current as WaitForSeconds;
                coroutine.wait = wait == null ? 0 : wait.seconds;
                coroutines.Add(coroutine);
            }
        }

        static void Awake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                behaviour.Send("Awake");
            }
        }

        static List<MonoBehaviour> Active()
        {
            return Objects.Where(x => x.activeInHierarchy).SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList();
        }
    }
}
