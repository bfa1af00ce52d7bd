// Stand-in for the Unity engine (UnityEngine): asset types (Texture, Texture2D, Sprite, Font, TextAsset,
// AudioClip, GUISkin, PhysicMaterial, Shader, Material) and ScriptableObject/StateMachineBehaviour.
// Without a renderer these only hold their data.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect, name = texture != null ? texture.name : "" };
        }
    }

    public class Font : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; private set; }
    }

    public class AudioClip : Object
    {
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

    /// <summary>A script attached to an Animator state (the game's one declares no callbacks).</summary>
    public class StateMachineBehaviour : ScriptableObject
    {
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>A stable id per property name (the same name always gives the same id).</summary>
        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }

        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    /// <summary>Shader properties (floats, textures) stored by property id.</summary>
    public class Material : Object
    {
        readonly Dictionary<int, object> values = new Dictionary<int, object>();

        public Material(Shader shader) { }

        public void SetFloat(string name, float value) { values[Shader.PropertyToID(name)] = value; }
        public float GetFloat(string name) { return values.TryGetValue(Shader.PropertyToID(name), out object v) ? (float)v : 0f; }
        public void SetTexture(int id, Texture value) { values[id] = value; }
        public Texture GetTexture(int id) { return values.TryGetValue(id, out object v) ? (Texture)v : null; }
    }
}
