// Stand-in for LeanPool (namespace Lean): a scene component pooling clones of its Prefab.
// FastSpawn reuses a despawned clone before instantiating a new one; FastDespawn (now, or after a
// delay in scaled time) deactivates the clone and keeps it under the pool for reuse.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace Lean
{
    public class LeanPool : MonoBehaviour
    {
        public GameObject Prefab;
        readonly List<GameObject> spares = new List<GameObject>();

        public GameObject FastSpawn(Vector3 position, Quaternion rotation)
        {
            spares.RemoveAll(c => c == null);
            GameObject clone;
            if (spares.Count > 0)
            {
                clone = spares[spares.Count - 1];
                spares.RemoveAt(spares.Count - 1);
            }
            else
            {
                clone = Instantiate(Prefab);
            }
            clone.transform.SetParent(null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.SetActive(true);
            return clone;
        }

        public void FastDespawn(GameObject clone, float delay = 0)
        {
            if (delay > 0)
            {
                DOVirtual.DelayedCall(delay, () => FastDespawn(clone), false).SetTarget(this);
                return;
            }
            if (clone == null || spares.Contains(clone)) return;
            clone.SetActive(false);
            clone.transform.SetParent(transform);
            spares.Add(clone);
        }
    }
}
