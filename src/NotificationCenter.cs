using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Calls observers back by method name. Created on demand on its own object kept with
/// DontDestroyOnLoad, so every observer of every scene shares one center.
/// </summary>
public class NotificationCenter : MonoBehaviour
{
    private static NotificationCenter defaultCenter;

    public static NotificationCenter DefaultCenter
    {
        get
        {
            if (defaultCenter == null)
            {
                GameObject obj = new GameObject("NotificationCenter");
                DontDestroyOnLoad(obj);
                defaultCenter = obj.AddComponent<NotificationCenter>();
            }
            return defaultCenter;
        }
    }

    private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    /// <summary>
    /// An observer added twice under one name is called once.
    /// </summary>
    public void AddObserver(Component _observer, string _name)
    {
        List<Component> list;
        if (!observers.TryGetValue(_name, out list))
        {
            list = new List<Component>();
            observers[_name] = list;
        }
        if (!list.Contains(_observer))
        {
            list.Add(_observer);
        }
    }

    /// <summary>
    /// Calls the method named _name on each observer of that name, with the notification when the
    /// method takes one. Destroyed observers are dropped.
    /// </summary>
    public void PostNotification(Component _sender, string _name)
    {
        List<Component> list;
        if (!observers.TryGetValue(_name, out list))
        {
            return;
        }
        list.RemoveAll(o => o == null);
        Notification _notification = new Notification(_sender, _name);
        foreach (Component _observer in list.ToArray())
        {
            if (_observer == null)
            {
                continue;
            }
            MethodInfo _method = FindMethod(_observer.GetType(), _name);
            if (_method == null)
            {
                continue;
            }
            _method.Invoke(_observer, _method.GetParameters().Length == 1 ? new object[] { _notification } : null);
        }
    }

    private static MethodInfo FindMethod(System.Type _type, string _name)
    {
        for (System.Type t = _type; t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                int count = m.GetParameters().Length;
                if (m.Name == _name && (count == 0 || (count == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(Notification)))))
                {
                    return m;
                }
            }
        }
        return null;
    }
}
