// Stand-in for the engine's player loop (not the engine): scenes, frames, messages by name, Invoke,
// coroutines, Destroy, Instantiate and contacts. EngineHost.Host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal class Invocation { public MonoBehaviour target; public string method; public float at, rate; }
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeAt; public int frame; public bool endOfFrame; }
        internal class Contact { public GameObject a, b; public Collider ca, cb; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<Object, float> doomed = new Dictionary<Object, float>(ReferenceEqualityComparer.Instance);
        internal static readonly List<Contact> contacts = new List<Contact>();
        internal static readonly List<(GameObject, GameObject)> startContacts = new List<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static int loadedLevel = -1, loadRequest = -1;
        internal static bool building, quit;
        internal static float time;
        internal static int frame;
        internal static TextWriter screen = Console.Out;

        internal static void Screen(string line) => screen.WriteLine(line);

        // ---- messages ----
        internal static object Call(Component target, string name, object arg)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
                methods[(type, name)] = m;
            }
            if (m == null) return null;
            return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
        }

        internal static void Send(Component target, string name, object arg)
        {
            try { Call(target, name, arg); }
            catch (Exception e) { Log(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
        }

        internal static void Log(Exception e) => Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);

        /// <summary>The enabled behaviours of active objects.</summary>
        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour b && !b.destroyed && o.activeInHierarchy && b.enabled)
                        yield return b;
        }

        /// <summary>Awake for every behaviour of an object that has just become active, and below it.</summary>
        internal static void Activated(GameObject o, bool children = true)
        {
            if (building || !o.activeInHierarchy) return;
            foreach (Component c in o.components.ToArray())
                if (c is MonoBehaviour b && !b.awoken && !b.destroyed && o.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, "Awake", null);
                }
            if (children)
                foreach (Transform child in o.transform.children.ToArray()) Activated(child.gameObject);
        }

        internal static void Deactivated() => contacts.RemoveAll(c => !Valid(c));

        // ---- Invoke, coroutines, Destroy ----
        internal static void Schedule(MonoBehaviour target, string method, float delay, float rate) =>
            invokes.Add(new Invocation { target = target, method = method, at = time + delay, rate = rate });

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (body != null && Step(r)) routines.Add(r);
            return new Coroutine();
        }

        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e) { Log(e); return false; }
            // Any yielded value other than WaitForSeconds or WaitForEndOfFrame resumes on the next
            // frame, a yielded Coroutine included, whereas Unity waits for a yielded Coroutine to
            // finish.
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
            r.wakeAt = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
            r.frame = frame + 1;
            return true;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToArray())
            {
                // Only a destroyed owner ends a routine here; Unity also stops an object's
                // coroutines when that object is deactivated.
                if (r.owner.destroyed) { routines.Remove(r); continue; }
                if (r.endOfFrame != endOfFrame || (!endOfFrame && (r.frame > frame || r.wakeAt > time))) continue;
                if (!Step(r)) routines.Remove(r);
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (!obj) return;
            float at = time + delay;
            doomed[obj] = doomed.TryGetValue(obj, out float earlier) ? Math.Min(earlier, at) : at;
        }

        /// <summary>
        /// No OnDisable or OnDestroy message is sent to the removed behaviours, unlike Unity.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj is GameObject o)
            {
                foreach (Transform child in o.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in o.components) c.destroyed = true;
                o.transform.parent?.children.Remove(o.transform);
                objects.Remove(o);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
            invokes.RemoveAll(i => i.target.destroyed);
            contacts.RemoveAll(c => !Valid(c));
        }

        internal static GameObject Clone(GameObject source, Transform parent)
        {
            bool wasBuilding = building;
            building = true;
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var twin = (Component)c.Copy();
                if (twin is MonoBehaviour b) b.awoken = b.started = false;
                copy.Attach(twin);
            }
            foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform);
            building = wasBuilding;
            return copy;
        }

        // ---- contacts ----
        internal static Collider ColliderOf(GameObject o)
        {
            Collider first = null;
            foreach (Collider c in o.GetComponents<Collider>())
            {
                if (!c.enabled) continue;
                if (c.isTrigger) return c;
                first = first ?? c;
            }
            return first;
        }

        static bool Valid(Contact c) =>
            c.a && c.b && c.a.activeInHierarchy && c.b.activeInHierarchy && c.ca.enabled && c.cb.enabled;

        static void Both(Contact c, string message)
        {
            foreach (MonoBehaviour b in c.a.GetComponents<MonoBehaviour>()) Send(b, message, c.cb);
            foreach (MonoBehaviour b in c.b.GetComponents<MonoBehaviour>()) Send(b, message, c.ca);
        }

        internal static bool Touch(GameObject a, GameObject b)
        {
            // Contacts come only from explicit calls, not from collider shapes, and neither object
            // needs a Rigidbody, whereas Unity sends trigger and collision messages only when one
            // of the pair has one.
            if (!a || !b || !a.activeInHierarchy || !b.activeInHierarchy || Find(a, b) != null) return false;
            Collider ca = ColliderOf(a), cb = ColliderOf(b);
            if (ca == null || cb == null) return false;
            var c = new Contact { a = a, b = b, ca = ca, cb = cb };
            if (ca.isTrigger || cb.isTrigger)
            {
                contacts.Add(c);
                Both(c, "OnTriggerEnter");
                return true;
            }
            // Solid contacts get OnCollisionEnter only and are not kept, so no OnCollisionStay or
            // OnCollisionExit ever follows as it would in Unity.
            foreach (MonoBehaviour m in a.GetComponents<MonoBehaviour>()) Send(m, "OnCollisionEnter", new Collision(b));
            foreach (MonoBehaviour m in b.GetComponents<MonoBehaviour>()) Send(m, "OnCollisionEnter", new Collision(a));
            return true;
        }

        internal static Contact Find(GameObject a, GameObject b) =>
            contacts.Find(c => (c.a == a && c.b == b) || (c.a == b && c.b == a));

        internal static bool Part(GameObject a, GameObject b)
        {
            Contact c = Find(a, b);
            if (c == null) return false;
            contacts.Remove(c);
            if (Valid(c)) Both(c, "OnTriggerExit");
            return true;
        }

        // ---- scenes and frames ----
        internal static void Load(int index)
        {
            foreach (GameObject o in objects.ToArray()) { foreach (Component c in o.components) c.destroyed = true; o.destroyed = true; }
            objects.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); contacts.Clear(); startContacts.Clear();
            loadedLevel = index;
            loadRequest = -1;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (GameObject o in objects.ToArray()) Activated(o, false);
        }

        internal static void Frame()
        {
            // Every frame lasts a fixed sixtieth of a second times the time scale, where Unity
            // measures the real time between frames.
            Time.deltaTime = Time.timeScale / 60f;
            time += Time.deltaTime;
            frame++;
            foreach (MonoBehaviour b in Live())
                if (!b.started) { b.started = true; Send(b, "Start", null); }
            // Bodies only drift by their velocity once per frame, with no gravity, drag or
            // collision response and no fixed-step FixedUpdate, unlike Unity's physics.
            foreach (Rigidbody rb in Components<Rigidbody>())
            {
                Vector3 v = rb.velocity * Time.deltaTime;
                var frozen = rb.constraints;
                if ((frozen & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
                if ((frozen & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
                if ((frozen & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
                rb.transform.position += v;
            }
            foreach (Animation a in Components<Animation>()) a.Advance(Time.deltaTime);
            foreach ((GameObject a, GameObject b) in startContacts.ToArray()) Touch(a, b);
            startContacts.Clear();
            contacts.RemoveAll(c => !Valid(c));
            foreach (Contact c in contacts.ToArray()) if (contacts.Contains(c)) Both(c, "OnTriggerStay");
            foreach (MonoBehaviour b in Live()) if (b.started) Send(b, "Update", null);
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.at > time || !invokes.Contains(i)) continue;
                if (i.rate >= 0) i.at += Math.Max(i.rate, 1e-6f); else invokes.Remove(i);
                if (!i.target.destroyed) Send(i.target, i.method, null);
            }
            RunRoutines(false);
            foreach (MonoBehaviour b in Live()) if (b.started) Send(b, "LateUpdate", null);
            RunRoutines(true);
            foreach (KeyValuePair<Object, float> d in new List<KeyValuePair<Object, float>>(doomed))
                if (d.Value <= time) { doomed.Remove(d.Key); if (d.Key) DestroyNow(d.Key); }
            PlayerPrefs.Flush();
            if (loadRequest >= 0) Load(loadRequest);
        }

        internal static IEnumerable<T> Components<T>() where T : Component
        {
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (T c in o.GetComponents<T>()) yield return c;
        }
    }
}
