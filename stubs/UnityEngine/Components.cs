// Stand-in for the Unity engine (UnityEngine): the built-in components Camera, Animator, AudioSource,
// ParticleSystem and CanvasGroup. Nothing is drawn or heard: they keep their state for the scripts.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public int cullingMask = -1;
        public float fieldOfView = 60f;

        /// <summary>The first enabled camera on an active GameObject tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera") return c;
                }
                return null;
            }
        }
    }

    /// <summary>Keeps the parameters the scripts set and the state last played (there is no animation).</summary>
    public class Animator : Behaviour
    {
        // Kept outside the fields so a cloned Animator starts with its own parameters.
        static readonly ConditionalWeakTable<Animator, Dictionary<string, object>> table =
            new ConditionalWeakTable<Animator, Dictionary<string, object>>();

        public float speed = 1f;
        [NonSerialized] string state;

        Dictionary<string, object> Params { get { return table.GetOrCreateValue(this); } }

        T Get<T>(string name) { return Params.TryGetValue(name, out object v) && v is T t ? t : default(T); }

        public void SetBool(string name, bool value) { Params[name] = value; }
        public bool GetBool(string name) { return Get<bool>(name); }
        public void SetFloat(string name, float value) { Params[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetInteger(string name, int value) { Params[name] = value; }
        public int GetInteger(string name) { return Get<int>(name); }

        /// <summary>A trigger reads as a bool (GetBool), as in Unity.</summary>
        public void SetTrigger(string name) { Params[name] = true; }

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { state = stateName; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { stateName = state };
        }
    }

    /// <summary>No sound device: Play marks the source playing until Stop, or until a clip with a
    /// length has run out (real time) when not looping.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool loop;
        public bool playOnAwake = true;
        [NonSerialized] bool playing;
        [NonSerialized] float startTime;

        public bool isPlaying
        {
            get
            {
                if (!playing) return false;
                if (loop || clip == null || clip.length <= 0) return true;
                return Time.realtimeSinceStartup - startTime < clip.length;
            }
        }

        public void Play()
        {
            playing = true;
            startTime = Time.realtimeSinceStartup;
        }

        public void Stop() { playing = false; }
    }

    public class ParticleSystem : Component
    {
        [NonSerialized] bool playing;

        public Color startColor = Color.white;

        public bool enableEmission { get; set; } = true;

        public bool isPlaying { get { return playing; } }

        /// <summary>Play and Stop act on the child particle systems too unless told otherwise.</summary>
        public void Play(bool withChildren = true) { Each(withChildren, p => p.playing = true); }
        public void Stop(bool withChildren = true) { Each(withChildren, p => p.playing = false); }
        public void Clear(bool withChildren = true) { }

        void Each(bool withChildren, Action<ParticleSystem> action)
        {
            if (!withChildren)
            {
                action(this);
                return;
            }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) action(p);
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}
