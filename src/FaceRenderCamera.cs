/*
 * Turns this object every frame to face a camera object. If none is assigned, it searches for the
 * object named Render Camera once, in Start.
 */
using UnityEngine;

public class FaceRenderCamera : MonoBehaviour
{
    public GameObject renderCamera;
    
    void Start()
    {
        if (renderCamera == null)
        {
            renderCamera = GameObject.Find("Render Camera");
        }
    }

    void Update()
    {
        // If that search found nothing, Update does nothing for the rest of the object's life.
        if (renderCamera == null)
        {
            return;
        }



        this.transform.LookAt(renderCamera.transform);
    }
}
