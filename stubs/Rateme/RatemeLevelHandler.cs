// Stand-in for Rateme (VascoGames.Rateme): the rate-the-game prompt after a level. No prompt shows:
// CompleteLevel calls the callback at once.
// The handler is made on demand on a DontDestroyOnLoad object.
using System;
using UnityEngine;

namespace VascoGames.Rateme
{
    public class RatemeLevelHandler : MonoBehaviour
    {
        static RatemeLevelHandler instance;

        public static RatemeLevelHandler GetInstance()
        {
            if (instance == null)
            {
                GameObject go = new GameObject("RatemeHandler");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<RatemeLevelHandler>();
            }
            return instance;
        }

        public void CompleteLevel(string _level, Action _callback)
        {
            if (_callback != null) _callback();
        }
    }
}
