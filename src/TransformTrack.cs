/*
 * Every frame, makes one transform follow another's position and another's rotation, in local or
 * world space, with a per-axis multiplier on each. The position pair and the rotation pair are
 * independent: either is skipped while its follower or target is null. Both followers default to
 * this object's own transform.
 */
using UnityEngine;
public class TransformTrack : MonoBehaviour {
    /// <summary>
    /// Scratch vector reused by both passes; after a frame it holds the last value read.
    /// </summary>
    public Vector3 tempValue;
    /// <summary>
    /// These are multipliers, not switches: 1 copies the axis, 0 forces it to zero rather than
    /// leaving it alone, and other values scale it.
    /// </summary>
    public Vector3 trackPositionFlag = Vector3.one;
    public Vector3 trackRotationFlag = Vector3.one;
    public Transform targetTrackPositionTransform;
    public Transform currentPositionTransform;
    public Vector3 targetPositionValue;
    public bool trackPositionUseLocalSpace;
    public Transform targetTrackRotationTransform;
    public Transform currentRotationTransform;
    public Vector3 targetRotaitionValue;
    public bool trackRotationUseLocalSpace;

    /// <summary>
    /// Unity calls Reset when the component is added in the editor, so both followers start as this
    /// transform.
    /// </summary>
    public void Reset()
    {
        currentPositionTransform = transform;
        currentRotationTransform = transform;
    }
    public void Update()
    {
        if (currentPositionTransform != null && targetTrackPositionTransform != null)
        {
            if (trackPositionUseLocalSpace)
            {
                tempValue = targetTrackPositionTransform.localPosition;
                {

                    // A target at (4,5,6) with flags (1,0,1) places the follower at (4,0,6).
                    targetPositionValue.x = tempValue.x * trackPositionFlag.x;
                    targetPositionValue.y = tempValue.y * trackPositionFlag.y;
                    targetPositionValue.z = tempValue.z * trackPositionFlag.z;
                    currentPositionTransform.localPosition = targetPositionValue;
                }
            }
            else
            {
                tempValue = targetTrackPositionTransform.position;
                {


                    targetPositionValue.x = tempValue.x * trackPositionFlag.x;
                    targetPositionValue.y = tempValue.y * trackPositionFlag.y;
                    targetPositionValue.z = tempValue.z * trackPositionFlag.z;
                    currentPositionTransform.position = targetPositionValue;
                }
            }
        }
        if (currentRotationTransform != null && targetTrackRotationTransform != null)
        {
            if (trackRotationUseLocalSpace)
            {
                // Euler angles arrive in the 0 to 360 range, so a flag of 0.5 on an angle of 350
                // gives 175, not the -5 that a signed angle of -10 would give.
                tempValue = targetTrackRotationTransform.localRotation.eulerAngles;
                {

                    targetRotaitionValue.x = tempValue.x * trackRotationFlag.x;
                    targetRotaitionValue.y = tempValue.y * trackRotationFlag.y;
                    targetRotaitionValue.z = tempValue.z * trackRotationFlag.z;
                    currentRotationTransform.localRotation = Quaternion.Euler(targetRotaitionValue);
                }
            }
            else
            {
                tempValue = targetTrackRotationTransform.rotation.eulerAngles;
                {

                    targetRotaitionValue.x = tempValue.x * trackRotationFlag.x;
                    targetRotaitionValue.y = tempValue.y * trackRotationFlag.y;
                    targetRotaitionValue.z = tempValue.z * trackRotationFlag.z;
                    currentRotationTransform.rotation = Quaternion.Euler(targetRotaitionValue);
                }
            }
        }
    }
}
