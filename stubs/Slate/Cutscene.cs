// Stand-in for Slate (namespace Slate): a Cutscene of `length` seconds. Nothing is shown; Play only
// marks it playing (isPlaying, for the host to see); the intro (ManageStartAnimation) times itself
// from `length`.
using UnityEngine;

namespace Slate
{
    public class Cutscene : MonoBehaviour
    {
        public float length = 5f;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}
