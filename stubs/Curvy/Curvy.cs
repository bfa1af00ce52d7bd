// Stand-in for Curvy splines (FluffyUnderware.Curvy, .Curvy.Generator, .DevTools): bare types with
// only the members the game's scripts and src/FluffyUnderware/** name. No spline is computed.
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    /// <summary>A control point of a spline, with the handle settings CopyChildPosition copies.</summary>
    public class CurvySplineSegment : MonoBehaviour
    {
        public bool AutoHandles;
        public Vector3 HandleIn;
        public Vector3 HandleOut;
        public float AutoHandleDistance;
    }

    public interface ICurvyMetadata
    {
    }
}

namespace FluffyUnderware.Curvy.Generator
{
    public class CGModule : MonoBehaviour
    {
    }

    public class CGModuleInputSlot
    {
    }

    public class CGModuleOutputSlot
    {
    }

    public class CGData
    {
    }

    public class CGDataRequestParameter
    {
    }
}

namespace FluffyUnderware.DevTools
{
    public class PoolSettings
    {
    }
}
