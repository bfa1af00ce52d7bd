using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A tab button with three looks: normal and pressed come from the Button itself, chosen shows
/// choosedState in place of nomalState.
/// </summary>
public class ThreeStateButton : MonoBehaviour
{
    public Button _button;
    public GameObject nomalState;
    public GameObject choosedState;

    public void SetChoosed(bool _isChoosed)
    {
        nomalState.SetActive(!_isChoosed);
        choosedState.SetActive(_isChoosed);
    }
}
