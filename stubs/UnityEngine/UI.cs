// Stand-in di Unity UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): i controlli tengono il loro stato, nulla è disegnato.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> ascoltatori = new List<UnityAction>();
        public void AddListener(UnityAction call) => ascoltatori.Add(call);
        public void RemoveListener(UnityAction call) => ascoltatori.Remove(call);
        public void Invoke() { foreach (UnityAction a in ascoltatori.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> ascoltatori = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => ascoltatori.Add(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in ascoltatori.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        private bool acceso;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        // come nel motore, un cambio di valore avvisa gli ascoltatori
        public bool isOn
        {
            get => acceso;
            set { if (acceso == value) return; acceso = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        private float valore;
        /// <summary>
        /// Clamped to a fixed 0 to 1 here, unlike Unity, where the range follows minValue and
        /// maxValue.
        /// </summary>
        public float value { get => valore; set => valore = Mathf.Clamp(value, 0f, 1f); }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}
