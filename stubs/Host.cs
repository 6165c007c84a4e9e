// Host side of the engine stand-in (no part of the engine's API): it plays the engine's part for the
// example and the tests: registers scene builders, loads scenes, runs frames, delivers taps and contacts,
// and says what is on the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace EngineHost
{
    public static class Host
    {
        /// <summary>Where ads, links, the phone bridge and gizmos write their lines.</summary>
        public static TextWriter Screen { get => Engine.screen; set => Engine.screen = value; }
        public static bool Quitted => Engine.quit;
        public static IReadOnlyDictionary<string, int> Prefs => PlayerPrefs.All;

        /// <summary>A fresh start: no scene, time scale 1, full volume, data (prefs and log) kept in dataPath.</summary>
        public static void Reset(string dataPath = null)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Shutdown();
            Engine.objects.Clear();
            Engine.scenes.Clear();
            Engine.loadedLevel = Engine.loadRequest = -1;
            Engine.time = 0;
            Engine.frame = 0;
            Engine.quit = false;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            Application.persistentDataPath = dataPath ?? Application.DefaultDataPath();
            PlayerPrefs.Reload();
        }

        /// <summary>Registers a scene builder; the build order is the order of the calls.</summary>
        public static void AddScene(string name, Action build) => Engine.scenes.Add((name, build));

        /// <summary>Loads a scene now: the old one goes, the builder runs, then Awake as a loaded scene does.</summary>
        public static void Load(int index) => Engine.Load(index);

        public static void Frame() => Engine.Frame();

        /// <summary>Frames at 60 a second; stops early when the game quits.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60) && !Engine.quit; i++) Engine.Frame();
        }

        public static void Shutdown()
        {
            PlayerPrefs.Flush();
            Debug.Close();
        }

        /// <summary>An object of the loaded scene by name, an active one first.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.objects.FirstOrDefault(o => o.name == name);

        /// <summary>Keeps an object out of the scene, as an asset that Instantiate copies.</summary>
        public static void Prefab(GameObject o)
        {
            Engine.objects.Remove(o);
            foreach (Transform child in o.transform.children) Prefab(child.gameObject);
        }

        /// <summary>Two objects that start in contact: it begins on the scene's first frame.</summary>
        public static void Contact(GameObject a, GameObject b) => Engine.startContacts.Add((a, b));

        public static bool Touch(GameObject a, GameObject b) => Engine.Touch(a, b);
        public static bool Part(GameObject a, GameObject b) => Engine.Part(a, b);
        public static void Send(GameObject o, string method) => o.SendMessage(method);

        /// <summary>A tap on the button; a button under a hidden canvas is not on the screen.</summary>
        public static void Tap(Button button)
        {
            for (Transform t = button.transform; t != null; t = t.parent)
            {
                Canvas canvas = t.GetComponent<Canvas>();
                if (canvas != null && !canvas.enabled) return;
            }
            try { button.OnPointerClick(new PointerEventData()); }
            catch (Exception e) { Engine.Log(e); }
        }

        /// <summary>The active vehicle tagged Player moves forward at kmh.</summary>
        public static bool Drive(float kmh)
        {
            foreach (GameObject o in GameObject.FindGameObjectsWithTag("Player"))
            {
                Rigidbody body = o.GetComponent<Rigidbody>();
                if (body == null) continue;
                body.velocity = o.transform.forward * (kmh / 3.6f);
                return true;
            }
            return false;
        }

        /// <summary>What is on the screen: each enabled canvas with its active texts, images, buttons and sliders.</summary>
        public static string Show()
        {
            var s = new StringBuilder();
            foreach (Canvas canvas in Engine.Components<Canvas>())
            {
                if (!canvas.enabled) continue;
                s.AppendLine("canvas " + canvas.name);
                void Walk(Transform t)
                {
                    foreach (Transform child in t.children)
                    {
                        if (!child.gameObject.activeInHierarchy || child.GetComponent<Canvas>() != null) continue;
                        foreach (Behaviour b in child.GetComponents<Behaviour>())
                            if (b.enabled && Widget(b) is string line) s.AppendLine("  " + line);
                        Walk(child);
                    }
                }
                Walk(canvas.transform);
            }
            return s.ToString();
        }

        static string Widget(Behaviour b)
        {
            switch (b)
            {
                case Text t: return "text " + t.name + ": " + t.text;
                case Image i: return "image " + i.name + (i.fillAmount < 1 ? " fill " + i.fillAmount.ToString("0.##") : "") + (i.sprite ? " " + i.sprite.name : "");
                case Button n: return "button " + n.name + (n.interactable ? "" : " (locked)");
                case Slider l: return "slider " + l.name + " " + l.value.ToString("0.###");
                case Scrollbar r: return "scrollbar " + r.name + " " + r.value.ToString("0.####");
                default: return null;
            }
        }

        /// <summary>One object's state: active, position, angles and each component's state.</summary>
        public static string Show(GameObject o)
        {
            var s = new StringBuilder();
            s.AppendLine(o.name + " tag " + o.tag + (o.activeSelf ? " active" : " inactive") + (o.activeSelf && !o.activeInHierarchy ? " (hidden by a parent)" : ""));
            s.AppendLine("  position " + o.transform.position + " angles " + o.transform.eulerAngles + " scale " + o.transform.localScale);
            foreach (Component c in o.GetComponents<Component>())
            {
                if (c is Transform) continue;
                string state = c switch
                {
                    Behaviour b when Widget(b) is string w => w.Substring(w.IndexOf(' ') + 1),
                    Animator a => string.Join(", ", a.parameters.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))),
                    Animation a => (a.isPlaying ? "playing" : "stopped") + string.Concat(a.states.Select(p => ", " + p.Key + " speed " + p.Value.speed)),
                    AudioSource a => (a.isPlaying ? "playing" : "stopped") + " pitch " + a.pitch,
                    Rigidbody r => "velocity " + r.velocity + " constraints " + r.constraints + (r.useGravity ? " gravity" : ""),
                    Collider c2 => (c2.enabled ? "enabled" : "disabled") + (c2.isTrigger ? " trigger" : ""),
                    Renderer r => (r.enabled ? "shown" : "hidden") + " materials " + string.Join(", ", r.materials.Select(m => m.name + " " + m.color)),
                    ParticleSystem p => p.enableEmission ? "emitting" : "not emitting",
                    _ => ""
                };
                if (c is Behaviour be && !be.enabled) state = "disabled " + state;
                s.AppendLine("  " + c.GetType().Name + " " + state);
            }
            return s.ToString();
        }
    }
}
