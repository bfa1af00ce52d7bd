// Stand-in for the Unity engine (UnityEngine): asset types (Texture, Texture2D, Sprite, Font, TextAsset,
// AudioClip, GUISkin, PhysicMaterial, Shader, Material) and ScriptableObject/StateMachineBehaviour.
// Without a renderer these only hold their data.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Texture2D() { }

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture != null ? texture.name : "" };
        }
    }

    public class Font : Object
    {
    }

    public class TextAsset : Object
    {
        readonly string content;

        public TextAsset() : this("") { }
        public TextAsset(string text) { content = text ?? ""; }

        public string text { get { return content; } }
        public override string ToString() { return content; }
    }

    public class AudioClip : Object
    {
        /// <summary>Length in seconds.</summary>
        public float length { get; set; }
    }

    public class PhysicMaterial : Object
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }

    public class GUISkin : ScriptableObject
    {
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;

        public bool IsName(string name) { return stateName == name; }
    }

    /// <summary>A script attached to an Animator state; the state machine calls these as states change.</summary>
    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>A stable id per property name (the same name always gives the same id).</summary>
        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
                return id;
            }
        }

        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    /// <summary>Shader properties (floats, colours, textures) stored by property id. Kept in two lists so
    /// Instantiate (which copies lists) copies them too.</summary>
    public class Material : Object
    {
        List<int> ids = new List<int>();
        List<object> values = new List<object>();

        public Shader shader { get; set; }

        Material() { }

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            ids.AddRange(source.ids);
            values.AddRange(source.values);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        void Set(int id, object value)
        {
            int i = ids.IndexOf(id);
            if (i < 0)
            {
                ids.Add(id);
                values.Add(value);
            }
            else values[i] = value;
        }

        object Get(int id) { int i = ids.IndexOf(id); return i < 0 ? null : values[i]; }

        public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
        public void SetFloat(int id, float value) { Set(id, value); }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int id) { return Get(id) is float f ? f : 0f; }
        public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
        public void SetColor(int id, Color value) { Set(id, value); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int id) { return Get(id) is Color c ? c : Color.white; }
        public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
        public void SetTexture(int id, Texture value) { Set(id, value); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int id) { return Get(id) as Texture; }
    }
}
