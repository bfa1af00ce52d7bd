// Stand-in for the Unity engine (UnityEngine.EventSystems): the pointer handler interfaces and their
// event data. There is no pointer device: a host or test calls the handlers.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
