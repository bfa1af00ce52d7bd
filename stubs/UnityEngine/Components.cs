// Stand-in for the Unity engine (UnityEngine): the built-in components Camera, Animator, AudioSource,
// ParticleSystem and CanvasGroup. Nothing is drawn or heard: they keep their state for the scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public int cullingMask = -1;

        /// <summary>The first enabled camera on an active GameObject tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.gameObject.tag == "MainCamera") return c;
                }
                return null;
            }
        }
    }

    /// <summary>Keeps the parameters the scripts set (there is no animation).</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    /// <summary>No sound device: Play marks the source playing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        [NonSerialized] bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
        }
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;

        public bool enableEmission { get; set; } = true;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}
