// Stands in for Unity's audio: a clip is only its name, and a source plays by printing a line (the speaker's stand-in).
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool loop { get; set; }

        /// <summary>
        /// Prints a line here instead of playing sound.
        /// </summary>
        public void Play()
        {
            Debug.Print("play " + clip?.name + " volume " + volume + " pitch " + pitch);
        }
    }
}

namespace UnityEngine.Audio
{
    // Only here so that the scripts' `using UnityEngine.Audio;` resolves.
    public class AudioMixer
    {
    }
}
