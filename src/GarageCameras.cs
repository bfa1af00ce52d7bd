/*
 * Switches among child CameraItem objects by DecorateCameraType, and swaps the main camera's
 * culling mask and the robot's visibility between decorate and normal modes.
 */
using UnityEngine;

public class GarageCameras : MonoBehaviour
{
    public CameraItem[] cameras;
    public LayerMask decorateLayerMask;
    public LayerMask nomalLayerMask;
    void Start()
    {

    }

    [ContextMenu("GetCameras")]
    public void GetCameras()
    {
        cameras = transform.GetComponentsInChildren<CameraItem>();
    }

    /// <summary>
    /// Activates every camera of the given type and deactivates the rest, returning the faceTarget
    /// of the last match, or of cameras[0] when none matches.
    /// </summary>
    public Transform ChangeCamera(DecorateCameraType _CameraType)
    {
        int _index = 0;
        for (int i = 0; i < cameras.Length; i++)
        {
            if (cameras[i].type == _CameraType)
            {
                cameras[i].gameObject.SetActive(true);
                _index = i;
            }
            else
            {
                cameras[i].gameObject.SetActive(false);
            }
        }

        return cameras[_index].faceTarget;
    }

    public void SetDecorateCamera()
    {
        Camera.main.cullingMask = decorateLayerMask;
        GarageControl.single.robotAI.Hide();
    }

    public void SetNomalCamera()
    {
        Camera.main.cullingMask = nomalLayerMask;
        GarageControl.single.robotAI.Show();
    }
}
