/*
 * After Space is released, moves the object each physics step by forward and up. Both grow by
 * their speeds every step, so the object travels ever faster along a diagonal with z held at 0.
 */
using UnityEngine;
using DG.Tweening;
using DarkTonic.MasterAudio;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;
 public class jump : MonoBehaviour
{
    public float forward;
    public float up;
    public bool jumpBool;
    public float maxForward=10;
    public float maxUp=10;
    public float speedForward=0.01f;
    public float speedUp=0.01f;
    void Start()
    {
    }

    /// <summary>
    /// The key release is read every frame in Update; the jump moves in the physics steps.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Space)) { jumpBool = true; }
    }

    void FixedUpdate()
    {
        if (jumpBool)
        {
            // The check comes before adding, so forward can end up one speedForward step above
            // maxForward.
            if (forward<=maxForward)
            {
                forward += speedForward;

            }
            if (up <= maxUp)
            {
                up += speedUp;
            }
            transform.position = new Vector3(transform.position.x + forward, transform.position.y + up, 0);
        }
       
    }
} 
