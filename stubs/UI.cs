// Stand-in for the engine's UI package (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// not the real package, only the members src/ uses, keeping the state that the scripts read back.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
        public Sprite sprite { get; set; }
    }

    public class Slider : Behaviour
    {
        float current;
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }

    public class Scrollbar : Behaviour
    {
        float current;
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent { }

        public bool interactable { get; set; } = true;
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        /// <summary>A tap: runs onClick only while the button is active, enabled and interactable.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (gameObject.activeInHierarchy && enabled && interactable) onClick.Invoke();
        }
    }
}
