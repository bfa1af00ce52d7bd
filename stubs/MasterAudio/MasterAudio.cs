// Stand-in for MasterAudio (DarkTonic.MasterAudio): no sound device. It logs what it plays
// ("MasterAudio: play <name>") and keeps, for tests to read: MasterAudio.LastSoundPlayed,
// MasterAudio.SoundsPlayed (every sound, in order) and MasterAudio.CurrentPlaylistName (null when no
// playlist plays). That state lives on a hidden DontDestroyOnLoad object made on demand, so
// EngineHost.Reset clears it. PersistentAudioSettings.MusicVolume is kept in PlayerPrefs (default 1).
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        static MasterAudio instance;
        string lastSound;
        string playlist;
        readonly List<string> played = new List<string>();

        static MasterAudio Live
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("MasterAudio");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<MasterAudio>();
                }
                return instance;
            }
        }

        public static string LastSoundPlayed { get { return instance == null ? null : instance.lastSound; } }
        public static string CurrentPlaylistName { get { return instance == null ? null : instance.playlist; } }
        public static IList<string> SoundsPlayed { get { return instance == null ? new List<string>() : instance.played.AsReadOnly(); } }

        public static void PlaySound(string _soundName, float _volume = 1f, float? _pitch = null, float _delay = 0f)
        {
            Debug.Log("MasterAudio: play " + _soundName);
            Live.lastSound = _soundName;
            Live.played.Add(_soundName);
        }

        public static void StartPlaylist(string _playlistName)
        {
            Debug.Log("MasterAudio: playlist " + _playlistName);
            Live.playlist = _playlistName;
        }

        public static void StopAllPlaylists()
        {
            Live.playlist = null;
        }
    }

    public static class PersistentAudioSettings
    {
        public static float MusicVolume
        {
            get { return PlayerPrefs.GetFloat("MasterAudio_MusicVolume", 1f); }
            set { PlayerPrefs.SetFloat("MasterAudio_MusicVolume", value); }
        }
    }
}
