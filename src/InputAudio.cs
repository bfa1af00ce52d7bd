/*
 * A serializable pair that links a TypeAudio cue to the clip that plays for it.
 */
using UnityEngine;

[System.Serializable]
public struct InputAudio
{
    [SerializeField]
    public TypeAudio type;
    [SerializeField]
    public AudioClip audioClip;
}
