/*
 * Applies a one-shot change to a transform's position, rotation or scale, triggered from the
 * context menu. CurrentValue reads and writes the chosen property, treating Self and Local as
 * local space and every other space as world space; scale is always local. Adjust either adds the
 * offset or multiplies component-wise. For Self and world additions to position and rotation, it
 * goes through Translate and Rotate so the offset follows the chosen axes.
 */
using UnityEngine;

public class TransformAdjust : MonoBehaviour {
    public TransformProperties targetProperties;
    public TransformAdjustCalculation targetCaculation;
    public Vector3 adjustValue;
    public TransformAdjustSpace targetSpace = TransformAdjustSpace.Self;
    /// <summary>
    /// Rotation goes through Euler angles, so the setter rebuilds the quaternion from three angles,
    /// and the next read may return different but equivalent angles.
    /// </summary>
    public Vector3 CurrentValue
    {
        get
        {
            if (targetProperties== TransformProperties.Position)
            {
                if (targetSpace == TransformAdjustSpace.Self|| targetSpace == TransformAdjustSpace.Local)
                {
                    return transform.localPosition;
                }
                else
                {
                    return transform.position;
                }
            }
            else if (targetProperties == TransformProperties.Rotaition)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    return transform.localRotation.eulerAngles;
                }
                else
                {
                    return transform.rotation.eulerAngles;
                }
            }
            else
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    return transform.localScale;
                }
                else
                {
                    return transform.localScale;
                }
            }
        }
        set
        {
            if (targetProperties == TransformProperties.Position)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    transform.localPosition = value;
                }
                else
                {
                    transform.position = value; ;
                }
            }
            else if (targetProperties == TransformProperties.Rotaition)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    transform.localRotation = Quaternion.Euler(value);
                }
                else
                {
                    transform.rotation = Quaternion.Euler(value);
                }
            }
            else
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    transform.localScale = value;
                }
                else
                {
                    transform.localScale = value;
                }
            }
        }
    }
    void Start()
    {
    }
    void Update()
    {
    }
    [ContextMenu("Adjust")]
    public void Adjust()
    {
        Vector3 temp;

        // Read once up front; the additive scale path and the multiply path combine against this
        // snapshot.
        Vector3 startValue = CurrentValue;
        if (targetCaculation== TransformAdjustCalculation.Addition)
        {
            // Local addition works on raw local values: a position offset moves along the parent's
            // axes, and a rotation offset is added to the Euler angles instead of being composed
            // as a rotation.
            if (targetSpace == TransformAdjustSpace.Local)
            {
                temp = adjustValue+ startValue;
                CurrentValue = temp;
                
            }
            else if (targetSpace == TransformAdjustSpace.Self)
            {
                if (targetProperties==TransformProperties.Position)
                {
                    // Space.Self moves along the object's own rotated axes, so an offset of
                    // (0,0,1) always pushes it forward, whatever its facing.
                    transform.Translate(adjustValue, Space.Self);
                }
                else if (targetProperties == TransformProperties.Rotaition)
                {
                    transform.Rotate(adjustValue, Space.Self);
                }
                else
                {
                    temp = adjustValue + startValue;
                    CurrentValue = temp;
                }
                
            }
            else
            {
                if (targetProperties == TransformProperties.Position)
                {
                    transform.Translate(adjustValue, Space.World);
                }
                else if (targetProperties == TransformProperties.Rotaition)
                {
                    transform.Rotate(adjustValue, Space.World);
                }
                else
                {
                    // CurrentValue maps scale to localScale in every space, so this adds to the
                    // local scale just like the other branches.
                    temp = adjustValue + startValue;
                    CurrentValue = temp;
                }
                
                
            }
        }
        else if(targetCaculation==TransformAdjustCalculation.multiply)
        {
            // Component-wise product: position (1,2,3) with adjustValue (2,0,1) becomes (2,0,3),
            // and for rotation the Euler angles are multiplied. A calculation that matches neither
            // branch leaves the transform unchanged.
            temp.x =startValue.x * adjustValue.x;
            temp.y = startValue.y * adjustValue.y;
            temp.z = startValue.z * adjustValue.z;
            CurrentValue = temp;
        }
    }
}
