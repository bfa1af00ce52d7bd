using UnityEngine;

/// <summary>
/// Plays UI particle effects: a copy of the effect is put at a point under a parent and removes
/// itself when done. The scene's one sets single in Awake; without one, one is made on demand
/// (with no effects set, so nothing plays).
/// </summary>
public class UIParticlesManage : MonoBehaviour
{
    private static UIParticlesManage _single;

    public static UIParticlesManage single
    {
        get
        {
            if (_single == null)
            {
                _single = new GameObject("UIParticlesManage").AddComponent<UIParticlesManage>();
            }
            return _single;
        }
    }

    public UiAnimation congratulationParticle;

    void Awake()
    {
        _single = this;
    }

    public void PlayParticle(Vector3 _position, UiAnimation _particle, Transform _parent)
    {
        if (_particle == null)
        {
            return;
        }
        GameObject _obj = Instantiate(_particle.gameObject, _position, Quaternion.identity);
        _obj.transform.SetParent(_parent);
        _obj.transform.position = _position;
        _obj.SetActive(true);
    }
}
