/*
 * Holds one persistent object that gives each Sound its own AudioSource, then plays sounds by name
 * and sets volume per SoundType. Awake must build the sources before Play or setVolume is used,
 * and Start then plays "Theme".
 */
using UnityEngine;
using UnityEngine.Audio;
using System;

public class AudioManager : MonoBehaviour
{
    public Sound[] sounds;

    public static AudioManager instance;

    void Awake()
    {
        // Only the first instance survives. A later copy destroys itself and returns before it
        // adds any sources.
        if(instance == null )
           instance  = this;
        else
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

        foreach (Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }
    }

    void Start()
    {
        //PlayTheme
        Play("Theme");
    }

    public void Play(string name)
    {
        // Takes the first Sound whose name matches exactly. A missing name only logs a warning.
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if(s == null)
        {
            Debug.LogWarning("Sound \"" + name + "\" not found");
            return;
        }
        s.source.Play();
    }

    public void   setVolume(float volume, Sound.SoundType type)
    {
        // Sets the live AudioSource volume of every Sound of this type. The stored volume field
        // keeps its value.
        Sound[] s = Array.FindAll(sounds, sound => sound.type == type);

        foreach( Sound sound in s)
        {
            sound.source.volume = volume;
        }
    }
}
