/*
 * Plays the click clip on pointer down through an AudioSource that Start adds to this object, set
 * not to loop.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonSoundOnClick : MonoBehaviour, IPointerDownHandler
{

    public AudioClip click;
    AudioSource source;
    // Use this for initialization
    void Start()
    {
        source = gameObject.AddComponent<AudioSource>();
        source.clip = click;
        source.loop = false;
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        source.Play();
    }

}
