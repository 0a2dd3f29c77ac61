// Stand-in for Unity's audio types, which keep their settings and play no sound (engine not available here).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool playing;
        float playStart;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;

        public bool isPlaying
        {
            // No sound plays here: a started clip counts as playing until its length has passed,
            // or for as long as it loops.
            get { return playing && clip != null && (loop || Time.time - playStart < clip.length); }
        }

        public void Play()
        {
            playing = true;
            playStart = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }
}
