using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A red edge that pulses while show is set (low blood) and is hidden otherwise.
/// </summary>
public class HurtEffect : MonoBehaviour
{
    public Image image;
    public float pulseSpeed = 2;
    [HideInInspector]
    public bool show = false;

    void Update()
    {
        image.gameObject.SetActive(show);
        if (show)
        {
            Color _color = image.color;
            _color.a = Mathf.PingPong(Time.time * pulseSpeed, 1);
            image.color = _color;
        }
    }
}
