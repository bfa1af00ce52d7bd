using UnityEngine;

public class PlayerShadow : MonoBehaviour {
    float startHeight = 0.88f;
    /// <summary>
    /// 是否始终在起面
    /// </summary>
    public bool show = true;
    void Start()
    {
    
	}
	
	// Update is called once per frame
	void Update () {
        if (show)
        {
            // Pins the shadow to a fixed height so it stays on the ground while the character
            // jumps; X and Z follow the parent.
            transform.position = new Vector3(transform.position.x, startHeight, transform.position.z);
        }
	}
}
