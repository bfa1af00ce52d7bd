/*
 * Set narrows the main camera's viewport by margin on each side, so 0.1 gives x 0.1 and width 0.8.
 */
using UnityEngine;

public class CameraView : MonoBehaviour {

    Camera cam;

    public float margin = 0.1f;

    void Start()
    {
    }
    [ContextMenu("Set")]
    public void Set()
    {
        cam = Camera.main;

        cam.rect = new Rect(margin, 0, 1 - margin * 2, 1);
    }



}
