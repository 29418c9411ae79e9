// A stand-in for the Unity engine: audio clips and sources that play in time, silently.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool playOnAwake;
        public bool loop;
        public float volume = 1f;
        public float time;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Plays from time. With no clip nothing plays.
        /// </summary>
        public void Play()
        {
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0;
        }

        /// <summary>
        /// At the clip's end a looping source wraps, and any other stops and rewinds.
        /// </summary>
        internal void Advance(float deltaTime)
        {
            if (!isPlaying) return;
            time += deltaTime;
            if (time < clip.length) return;
            if (loop)
            {
                time %= clip.length;
            }
            else
            {
                Stop();
            }
        }
    }
}
