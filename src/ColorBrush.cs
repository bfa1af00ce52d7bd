/*
 * Keeps a brush particle system pinned to a fixed height under this object and emits from it only
 * while the parent CharactorControl reports being grounded. Start looks up that CharactorControl
 * once, and Update does nothing until it exists. SetColorInfo tints the rail and brush particles
 * from a ColorInfo. When OnTriggerEnterRoad is called, it passes the current ColorInfo to the
 * BlockMesh on the road collider.
 */
using UnityEngine;

public class ColorBrush : MonoBehaviour {

    public ColorInfo nowColorInfo;
    /// <summary>
    /// World-space Y that the brush is clamped to; PlayerShadow uses the same value.
    /// </summary>
    float startHeight = 0.88f;
    /// <summary>
    /// Last road collider painted, so entering the same collider again does not repaint it, but
    /// going A, B, A repaints A.
    /// </summary>
    Collider nowCollider;

    public ParticleSystem[] rail;
    public ParticleSystem brush;

    CharactorControl charactorControl;

    public Color specialYellow = Color.yellow;
	// Use this for initialization
	void Start () {
        if (charactorControl == null)
        {
            charactorControl = transform.GetComponentInParent<CharactorControl>();
        }

    }
	
	// Update is called once per frame
	void Update () {


        // If Start found no CharactorControl in the parents, emission and position are never
        // updated.
        if (charactorControl == null)
        {
            return;
        }
        brush.enableEmission = charactorControl.isGrounded;
        SetGround();
    }
    /// <summary>
    /// 设置在基面
    /// </summary>
    public void SetGround()
    {
        // Keeps this object's x and z and replaces y, e.g. (3, 2, 5) becomes (3, 0.88, 5).
        brush.transform.position = new Vector3(transform.position.x, startHeight, transform.position.z);
    }

    void OnTriggerEnterRoad(Collider other)
    {
        if (other != nowCollider)
        {
            nowCollider = other;

            // The collider must carry a BlockMesh.
            other.transform.GetComponent<BlockMesh>().ChangeColor(nowColorInfo);
        }
    }
    public void SetColorInfo(ColorInfo _colorInfo)
    {
        nowColorInfo = _colorInfo;
        // ID 1 tints with specialYellow instead of its own color, but nowColorInfo still holds the
        // full info that painted blocks receive.
        if (nowColorInfo.ID != 1)
        {
            for (int i = 0; i < rail.Length; i++)
            {
                rail[i].startColor = _colorInfo.color;
            }
            brush.startColor = _colorInfo.color;
        }
        else
        {
            for (int i = 0; i < rail.Length; i++)
            {
                rail[i].startColor = specialYellow;
            }
            brush.startColor = specialYellow;

        }
    }
}
