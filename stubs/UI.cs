// Stand-in for Unity's UI and event system (not Unity's code): the widgets' values, button clicks,
// and EventTrigger entries, which the host runs as the EventSystem would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    /// <summary>
    /// Widgets hold their values as plain fields; buttons and trigger entries call their listeners
    /// only when invoked, and each call runs over a copy of the list.
    /// </summary>
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        internal override Component Clone()
        {
            Button copy = (Button)base.Clone();
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> calls = new List<Action>();
            public void AddListener(Action call) => calls.Add(call);
            public void RemoveAllListeners() => calls.Clear();
            public void Invoke() => calls.ToList().ForEach(call => call());
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public enum EventTriggerType { PointerDown = 2, PointerClick = 4 }

    public class EventTrigger : MonoBehaviour
    {
        public List<Entry> delegates = new List<Entry>();

        public class TriggerEvent
        {
            readonly List<Action<BaseEventData>> calls = new List<Action<BaseEventData>>();
            public void AddListener(Action<BaseEventData> call) => calls.Add(call);
            public void Invoke(BaseEventData eventData) => calls.ToList().ForEach(call => call(eventData));
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public void OnPointerDown(BaseEventData eventData) => Run(EventTriggerType.PointerDown, eventData);
        public void OnPointerClick(BaseEventData eventData) => Run(EventTriggerType.PointerClick, eventData);

        void Run(EventTriggerType type, BaseEventData eventData)
        {
            foreach (Entry entry in delegates.Where(e => e.eventID == type).ToList())
                entry.callback.Invoke(eventData);
        }

        /// <summary>
        /// A copy starts with no entries in this stub, while Unity's Instantiate copies the
        /// serialized entries.
        /// </summary>
        internal override Component Clone()
        {
            EventTrigger copy = (EventTrigger)base.Clone();
            copy.delegates = new List<Entry>();
            return copy;
        }
    }
}
