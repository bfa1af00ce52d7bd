/*
 * Shared game enums for camera lerp modes, spline connection and uv modes, game state, normal
 * direction, rendering mode, road pieces, follow update timing and transform adjustment options.
 */
using System;

public enum CameraMotionType
{
    Axle3LerpMode,
    AxleSingleLerpMode
}

/// <summary>
/// Carries [Obsolete] without a message or error flag, so code that uses it gets a warning but
/// still builds.
/// </summary>
[Obsolete]
public enum CurvyInitialUpDefinition
{
    ControlPoint,
    MinAxis
}

public enum CurvySplineConnectorType
{
    LastConnectFirst,
    FirstConnectFirst,
    LastConnectLast
}

/// <summary>
/// These states run in order StartAnim, InGame, then Win or Over, going by their names.
/// </summary>
public enum GameState
{
    StartAnim,
    InGame,
    Win,
    Over
}

public enum NormalDirection
{
    None,
    Front,
    Back,
    Both
}

public enum PointDirectionType
{
    PointDirection,
    CaculateDirection
}

public enum RenderingMode
{
    Opaque,
    Cutout,
    Fade,
    Transparent
}

public enum RoadBlockType
{
    Road_1,
    Road_2,
    Door_1,
    RoadSide
}

public enum RoadMeshState
{
    Painted,
    notPainted
}

public enum SectionVerticeUvMode
{
    VerticsPostion,
    ControlPointPosition,
    VerticsAndControlPointPosition
}

public enum SmoothFollowUpdateType
{
    Update,
    LateUpdate,
    FixedUpdate
}

public enum TransformAdjustCalculation
{
    Addition,
    multiply
}

public enum TransformAdjustSpace
{
    World,
    Self,
    Local
}

public enum TransformProperties
{
    Position,
    Rotaition,
    Scale
}
