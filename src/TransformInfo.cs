/*
 * Serializable snapshot of a transform's position, rotation and, optionally, scale that can be
 * written back later. SaveInfo stores which space it read from and whether scale was captured.
 * LoadInfo reads those stored flags, so restoring follows the choices made at save time rather
 * than any passed at load time.
 */
using UnityEngine;
[System.Serializable]
public class TransformInfo
    {
        public bool useLocalSpace;
        public Vector3 position=Vector3.zero;
        public Vector3 rotation=Vector3.zero;
        public Vector3 scale = Vector3.one;
        public bool ignoreScale = true;
        public void SaveInfo(Transform targetTransform,bool localFlag=false,bool ignoreScaleFlag=true)
        {
            useLocalSpace = localFlag;
            ignoreScale = ignoreScaleFlag;
            if (useLocalSpace)
            {
                position = targetTransform.localPosition;
                rotation = targetTransform.localRotation.eulerAngles;
                // Scale is always the local scale in either space; when ignoreScale is true, the
                // scale field keeps its previous value, Vector3.one by default.
                if (!ignoreScale)
                {
                    scale = targetTransform.localScale;
                }
            }
            else
            {
                position = targetTransform.position;
                rotation = targetTransform.rotation.eulerAngles;
                if (!ignoreScale)
                {
                    scale = targetTransform.localScale;
                }
            }
        }
        public void LoadInfo(Transform targetTransform)
        {
            if (useLocalSpace)
            {
                targetTransform.localPosition = position;
                targetTransform.localRotation= Quaternion.Euler(rotation);
                if (!ignoreScale)
                {
                    targetTransform.localScale = scale;
                }
            }
            else
            {
                targetTransform.position = position;
                targetTransform.rotation = Quaternion.Euler(rotation);
                if (!ignoreScale)
                {
                    targetTransform.localScale = scale;
                }
            }
        }
        /// <summary>
        /// Clears position, rotation and the local-space flag, but leaves scale and ignoreScale as
        /// they were.
        /// </summary>
        public void Reset()
        {
            position = Vector3.zero;
            rotation = Vector3.zero;
            useLocalSpace = false;
        }
    }
