/*
 * Holds point groups for a box (top, center, bottom) and for the four clip-plane corners, plus a
 * flags enum for hit bar points.
 */
using UnityEngine;

namespace Invector
{
    public struct BoxPoint
    {
        public Vector3 top;
        public Vector3 center;
        public Vector3 bottom;
    }

    public struct ClipPlanePoints
    {
        public Vector3 UpperLeft;
        public Vector3 UpperRight;
        public Vector3 LowerLeft;
        public Vector3 LowerRight;
    }

    [System.Flags]
    public enum HitBarPoints
    {
        /// <summary>
        /// The values are single bits, so Top | Bottom is 5.
        /// </summary>
        None = 0,
        Top = 1,
        Center = 2,
        Bottom = 4
    }
}
