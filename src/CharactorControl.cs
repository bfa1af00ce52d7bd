using UnityEngine;

/// <summary>
/// Moves a character: runs along the way it first faced while its CharactorInput says autoRun,
/// jumps and falls back to the height it started at, turns round, waves. When its collider enters a
/// road block it sends OnTriggerEnterRoad to its object and children.
/// </summary>
public class CharactorControl : MonoBehaviour
{
    public float speed = 6;
    public float jumpSpeed = 6;
    public float gravity = 20;
    public float waveTime = 1;
    public Animator animator;

    [HideInInspector]
    public bool isGrounded = true;

    private CharactorInput charactorInput;
    private Vector3 runDirection;
    private float groundHeight;
    private float upSpeed;
    private float startYaw;
    private float turned;
    private float turnTarget;
    private float turnSpeed;

    void Start()
    {
        charactorInput = GetComponent<CharactorInput>();
        runDirection = transform.forward;
        groundHeight = transform.position.y;
        startYaw = transform.eulerAngles.y;
    }

    void Update()
    {
        if (charactorInput != null && charactorInput.autoRun)
        {
            transform.position += runDirection * speed * Time.deltaTime;
        }
        if (!isGrounded)
        {
            upSpeed -= gravity * Time.deltaTime;
            Vector3 _position = transform.position + Vector3.up * upSpeed * Time.deltaTime;
            if (_position.y <= groundHeight)
            {
                _position.y = groundHeight;
                isGrounded = true;
            }
            transform.position = _position;
        }
        if (turned != turnTarget)
        {
            turned = Mathf.MoveTowards(turned, turnTarget, turnSpeed * Time.deltaTime);
            transform.rotation = Quaternion.Euler(0, startYaw + turned, 0);
        }
    }

    /// <summary>
    /// Only from the ground; tells the character's scripts through StartJump.
    /// </summary>
    public void Jump()
    {
        if (!isGrounded)
        {
            return;
        }
        isGrounded = false;
        upSpeed = jumpSpeed;
        SendMessage("StartJump", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Turns to face back (true) or forward again (false) over _time seconds.
    /// </summary>
    public void RunBack(bool _back, float _time)
    {
        turnTarget = _back ? 180 : 0;
        turnSpeed = 180 / Mathf.Max(_time, 0.0001f);
    }

    public void PlayWave()
    {
        if (animator != null)
        {
            animator.SetBool("Wave", true);
        }
        Invoke("StopWave", waveTime);
    }

    void StopWave()
    {
        if (animator != null)
        {
            animator.SetBool("Wave", false);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<BlockMesh>() != null)
        {
            BroadcastMessage("OnTriggerEnterRoad", other, SendMessageOptions.DontRequireReceiver);
        }
    }
}
