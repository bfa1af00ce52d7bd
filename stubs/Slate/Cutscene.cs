// Stand-in for Slate (namespace Slate): a Cutscene of `length` seconds. Nothing is shown, so Play has
// nothing to do; the intro (ManageStartAnimation) times itself from `length`.
using UnityEngine;

namespace Slate
{
    public class Cutscene : MonoBehaviour
    {
        public float length = 5f;

        public void Play()
        {
        }
    }
}
