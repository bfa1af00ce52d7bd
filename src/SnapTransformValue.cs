/*
 * Rounds a transform's local position, rotation and scale to the nearest multiple of per-axis
 * units, run by hand from the component's context menu. Rotation is snapped on its Euler angles
 * and then rebuilt as a quaternion.
 */
using UnityEngine;
public class SnapTransformValue : MonoBehaviour {
    public Vector3 localPositionSnapUnit;
    public Vector3 localRotationSnapUnit;
    public Vector3 localScaleSnapUnit;

    [ContextMenu("SnapValue")]

    public void SnapValue()
    {
        SnapLocalPosition();
        SnapLocalRotaiton();
        SnapLocalScale();
    }
    [ContextMenu("SnapLocalPosition")]
    public void SnapLocalPosition()
    {
        transform.localPosition = snapVector3(transform.localPosition, localPositionSnapUnit);
    }
    [ContextMenu("SnapLocalRotaiton")]
    public void SnapLocalRotaiton()
    {
        // Unity returns Euler angles in the 0 to 360 range, so snapping works on that form.
        transform.localRotation = Quaternion.Euler(snapVector3(transform.localRotation.eulerAngles, localRotationSnapUnit));
    }
    [ContextMenu("SnapLocalScale")]
    public void SnapLocalScale()
    {
        transform.localScale = snapVector3(transform.localScale, localScaleSnapUnit);
    }
    public static Vector3 snapVector3(Vector3 targetValue, Vector3 snapVector3Unit)
    {
        targetValue.x = snapFloat(targetValue.x, snapVector3Unit.x);
        targetValue.y = snapFloat(targetValue.y, snapVector3Unit.y);
        targetValue.z = snapFloat(targetValue.z, snapVector3Unit.z);
        return targetValue;
    }
    /// <summary>
    /// Truncates toward zero, then corrects by one unit, which rounds to the nearest multiple with
    /// halves going away from zero. For example, 7.3 with unit 2 truncates to 6, and the remainder
    /// 1.3 is at least 1, so the result is 8; -7.3 gives -6, then -8. A unit of zero or less
    /// returns the value unchanged, which turns snapping off for that axis.
    /// </summary>
    public static float snapFloat(float targetValue, float snapFloatUnit)
    {
        if (snapFloatUnit > 0)
        {
            float valueSave = targetValue;
            targetValue = (int)(targetValue / snapFloatUnit) * snapFloatUnit;
            if ((valueSave - targetValue) >= snapFloatUnit * 0.5f)
            {
                targetValue += snapFloatUnit;
            }
            else if ((valueSave - targetValue) <= -snapFloatUnit * 0.5f)
            {
                targetValue -= snapFloatUnit;
            }
        }
        return targetValue;
    }
}
