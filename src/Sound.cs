using UnityEngine.Audio;
using UnityEngine;

/// <summary>
/// Inspector settings for one AudioManager entry. AudioManager.Awake fills source at runtime, and
/// source is hidden from the inspector.
/// </summary>
[System.Serializable]
public class Sound
{
    public enum SoundType
    {Background,
    Player,
    Theme};

    public string name;
    public SoundType type;
    public AudioClip clip;
    [Range(0f,1f)]
    public float volume;
    [Range(.1f,3f)]
    public float pitch;

    public bool loop;

    [HideInInspector]
    public AudioSource source;
}
