/*
 * Spline enums cover connection heading, Bezier handle behaviour, clamping, interpolation,
 * orientation, the working plane, position units, repeat order, gizmo flags and the update loop.
 * The metadata interfaces at the end let a metadata value be blended with another by a factor f,
 * either untyped or typed through U.
 */
using System;

namespace FluffyUnderware.Curvy
{
    /// <summary>
    /// Minus, Sharp and Plus map to -1, 0 and 1. Auto uses 2, outside that sign range.
    /// </summary>
    public enum ConnectionHeadingEnum
    {
        Minus = -1,
        Sharp = 0,
        Plus = 1,
        Auto = 2
    }

    /// <summary>
    /// The values 1, 2 and 4 are distinct bits, so they can be combined with bitwise OR.
    /// </summary>
    public enum CurvyBezierModeEnum
    {
        None = 0,
        Direction = 1,
        Length = 2,
        Connections = 4
    }

    public enum CurvyClamping
    {
        Clamp,
        Loop,
        PingPong
    }

    public enum CurvyInterpolation
    {
        Linear,
        CatmullRom,
        TCB,
        Bezier
    }

    public enum CurvyOrientation
    {
        None,
        Dynamic,
        Static
    }

    public enum CurvyOrientationSwirl
    {
        None,
        Segment,
        AnchorGroup,
        AnchorGroupAbs
    }

    public enum CurvyPlane
    {
        XY,
        XZ,
        YZ
    }

    public enum CurvyPositionMode
    {
        Relative,
        WorldUnits
    }

    public enum CurvyRepeatingOrderEnum
    {
        Random,
        Row
    }

    [Flags]
    public enum CurvySplineGizmos
    {
        None = 0,
        Curve = 2,
        Approximation = 4,
        Tangents = 8,
        Orientation = 16,
        Labels = 32,
        [Obsolete("Use Metadata instead")]
        UserValues = 64,
        Metadata = 64,
        Bounds = 128,
        /// <summary>
        /// 65535 sets the low 16 bits, which covers every flag above it.
        /// </summary>
        All = 65535
    }

    public enum CurvyUpdateMethod
    {
        Update,
        LateUpdate,
        FixedUpdate
    }

    public interface ICurvyInterpolatableMetadata : ICurvyMetadata
    {
        object Value { get; }
        object InterpolateObject(ICurvyMetadata b, float f);
    }

    /// <summary>
    /// Adds a typed Interpolate beside the untyped InterpolateObject that it inherits.
    /// </summary>
    public interface ICurvyInterpolatableMetadata<U> : ICurvyMetadata, ICurvyInterpolatableMetadata
    {
        U Interpolate(ICurvyMetadata b, float f);
    }
}

namespace FluffyUnderware.Curvy.Legacy
{
    public enum SplinePathCloneBuilderMode
    {
        CloneIndividual,
        CloneGroup
    }
}
