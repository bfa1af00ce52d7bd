using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message window: AddInfo shows a message for showTime seconds, a newer one replacing it.
/// The scene's window sets single in Awake.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
    static InfoWindowsCtrl single;

    public GameObject window;
    public Text infoText;
    public float showTime = 2f;

    float leftTime;

    void Awake()
    {
        single = this;
        window.SetActive(false);
    }

    void Update()
    {
        if (leftTime > 0)
        {
            leftTime -= Time.deltaTime;
            if (leftTime <= 0)
            {
                window.SetActive(false);
            }
        }
    }

    public static void AddInfo(GameObject _sender, string _info)
    {
        Debug.Log(_info);
        single.infoText.text = _info;
        single.window.SetActive(true);
        single.leftTime = single.showTime;
    }
}
