// Stand-in for Slate (namespace Slate): a Cutscene that plays nothing visible but really runs for
// `length` seconds on the frame loop (scaled time) after Play, then calls the optional callback.
using System;
using UnityEngine;

namespace Slate
{
    public class Cutscene : MonoBehaviour
    {
        public float length = 5f;
        float currentTime;
        bool isActive;
        Action onStop;

        public void Play(Action _callback = null)
        {
            currentTime = 0;
            isActive = true;
            onStop = _callback;
        }

        void Update()
        {
            if (!isActive) return;
            currentTime = Mathf.Min(currentTime + Time.deltaTime, length);
            if (currentTime < length) return;
            isActive = false;
            Action done = onStop;
            onStop = null;
            if (done != null) done();
        }
    }
}
