using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A frame-by-frame UI effect: shows its sprites one after another on its Image on real time, so
/// it plays behind a frozen game, then removes itself.
/// </summary>
public class UiAnimation : MonoBehaviour
{
    public Sprite[] frames = new Sprite[0];
    public float frameTime = 0.05f;

    private Image image;
    private float timer;

    void Start()
    {
        image = GetComponent<Image>();
    }

    void Update()
    {
        timer += Time.unscaledDeltaTime;
        int _frame = (int)(timer / frameTime);
        if (_frame >= frames.Length)
        {
            Destroy(gameObject);
            return;
        }
        if (image != null)
        {
            image.sprite = frames[_frame];
        }
    }
}
