// Stand-in for the Unity engine (UnityEngine.EventSystems): pointer event data and the handler
// interfaces. There is no pointer device: a host or test calls the handlers with a PointerEventData.
using System;

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public int pointerId;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        /// <summary>For hosts and tests, which have no EventSystem.</summary>
        public PointerEventData() : base(null) { }
    }
}
