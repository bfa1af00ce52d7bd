// Stand-in for eeGames Widget (eeGames.Widget): pops UI panels ("widgets") by name.
// WidgetManager.Instance is made on demand on a DontDestroyOnLoad object; Push(name, ...) finds the
// prefab for that name in the WidgetDatabase asset (Resources.Load("WidgetDatabase"), which the host
// registers), instantiates it under the manager once and shows it; GetWidget(name) returns the live
// widget. WidgetDatabase sits in the global namespace because SRResources names it without a using.
using System;
using System.Collections.Generic;
using UnityEngine;
using eeGames.Widget;

/// <summary>Which prefab each widget name shows.</summary>
public class WidgetDatabase : ScriptableObject
{
    [Serializable]
    public class Entry
    {
        public WidgetName name;
        public GameObject prefab;
    }

    public List<Entry> widgets = new List<Entry>();
}

namespace eeGames.Widget
{
    public enum WidgetName
    {
        SaveMePanel
    }

    /// <summary>A panel the manager shows (the game's SaveMePanelW derives from it).</summary>
    public class Widget : MonoBehaviour
    {
    }

    public class WidgetManager : MonoBehaviour
    {
        static WidgetManager instance;
        readonly Dictionary<WidgetName, Widget> live = new Dictionary<WidgetName, Widget>();

        public static WidgetManager Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("WidgetManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<WidgetManager>();
                }
                return instance;
            }
        }

        /// <summary>Shows the widget (made from the database's prefab the first time). The first flag
        /// set shows it active; the other flags are taken and not acted on.</summary>
        public void Push(WidgetName _name, bool _active = true, bool _flag2 = false, bool _flag3 = false, bool _flag4 = false)
        {
            Widget widget;
            if (!live.TryGetValue(_name, out widget) || widget == null)
            {
                WidgetDatabase database = Resources.Load<WidgetDatabase>("WidgetDatabase");
                WidgetDatabase.Entry entry = database == null ? null : database.widgets.Find(e => e.name == _name);
                if (entry == null || entry.prefab == null)
                {
                    Debug.LogError("WidgetManager: no prefab for " + _name);
                    return;
                }
                GameObject go = Instantiate(entry.prefab);
                go.transform.SetParent(transform, false);
                widget = go.GetComponent<Widget>();
                live[_name] = widget;
            }
            widget.gameObject.SetActive(_active);
        }

        public Widget GetWidget(WidgetName _name)
        {
            Widget widget;
            return live.TryGetValue(_name, out widget) && widget != null ? widget : null;
        }
    }
}
