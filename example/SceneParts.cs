/*
 * Builds scene objects for the scene builders. New names an object and places it under a parent at
 * a local position. UI adds a RectTransform to such an object, Add and Label put one component on
 * it, and Btn adds an Image and a Button, optionally saving a click call.
 */
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The scene builders' common parts: objects, UI objects with a component, buttons with their saved call.
public static class SceneParts
{
    public static GameObject New(string _name, Transform _parent = null, Vector3 _position = default(Vector3))
    {
        GameObject _go = new GameObject(_name);
        // With worldPositionStays false, the position set next is relative to the parent; a null
        // parent makes a root object.
        _go.transform.SetParent(_parent, false);
        _go.transform.localPosition = _position;
        return _go;
    }

    // An object on a RectTransform.
    public static GameObject UI(string _name, Transform _parent, float _x = 0, float _y = 0)
    {
        GameObject _go = New(_name, _parent, new Vector3(_x, _y, 0));
        _go.AddComponent<RectTransform>();
        return _go;
    }

    public static T Add<T>(string _name, Transform _parent) where T : Component
    {
        return UI(_name, _parent).AddComponent<T>();
    }

    public static Text Label(string _name, Transform _parent)
    {
        return Add<Text>(_name, _parent);
    }

    public static Button Btn(string _name, Transform _parent, UnityAction _call = null)
    {
        GameObject _go = UI(_name, _parent);
        _go.AddComponent<Image>();
        Button _button = _go.AddComponent<Button>();
        if (_call != null)
        {
            // The call is stored as a persistent listener on onClick, so it belongs to the
            // button's saved event rather than being added only at run time.
            UnityEventTools.AddPersistentListener(_button.onClick, _call);
        }
        return _button;
    }
}
