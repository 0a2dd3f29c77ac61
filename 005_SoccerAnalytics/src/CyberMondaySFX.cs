using UnityEngine;

/// <summary>
/// Plays spark bursts with sound while the first particle system is running, waiting a random
/// interval between bursts.
/// </summary>
public class CyberMondaySFX : MonoBehaviour
{
    public float startDelay = 0.25f;      // Delay from popup aperante to particle start
    public float effectDuration = 2f;     // How long the particles shall live
    public float timeFreqMin = 4f;        // Min time between sparks
    public float timeFreqMax = 10f;       // Max time between sparks
    public ParticleSystem[] particleSystemArray;  // Root particle system
    public AudioClip audioClip;           // Audio mixer input
    
    private bool isPlaying = false;
    private float sfxTime = -1.0f;
    private AudioSource audioSource;

    private void SetMaxParticles(int value)
    {
        int size = particleSystemArray.Length;

        for (int i = 0; i < size; i++)
        {
            ParticleSystem.MainModule main = particleSystemArray[i].main;
            main.maxParticles = value;
        }
    }

    private void OnEnable()
    {
        isPlaying = false;
        sfxTime = startDelay;
        // Zero max particles keeps the systems running but invisible until a burst starts.
        SetMaxParticles(0);
    }

    private void Awake()
    {
        isPlaying = false;
        sfxTime = startDelay;
        SetMaxParticles(0);
        audioSource = gameObject.AddComponent<AudioSource>(); // audioSource is part of the same gameobject
        audioSource.playOnAwake = false;
        audioSource.clip = audioClip;
        audioSource.loop = false;
        audioSource.volume = 1;
    }

    private void Update()
    {
        if (isPlaying) // Are we playing the sparks?
        {
            // The first system stands for the popup being open; all others follow it.
            if (particleSystemArray[0].isPlaying) // Is the sparks still on?
            {
                sfxTime -= TimeManager.deltaTime; // reduce effect duration
                if (sfxTime <= 0.0f) // Did we reach the limit?
                {
                    isPlaying = false; // stop sparking
                    // The gap before the next burst uses the same countdown the burst duration
                    // used.
                    sfxTime = Random.Range(timeFreqMin, timeFreqMax); // setup the time for the next spark
                   SetMaxParticles(0);  // Removing particles
                }
            }
            else // No. Didn't have time to play
            {
                // The popup closed during a burst, so the next opening waits startDelay again.
                isPlaying = false;
                sfxTime = startDelay;
                SetMaxParticles(0);  // Removing particles
                audioSource.Stop();
            }
        }
        else if (particleSystemArray[0].isPlaying) // No, but the popup is open.
        {
            sfxTime -= TimeManager.deltaTime;
            if (sfxTime <= 0.0f) // Is the start time arrived
            {
                isPlaying = true;
                sfxTime = effectDuration;
                SetMaxParticles(1000); // Adding particles

                int size = particleSystemArray.Length;
                for (int i = 0; i < size; i++)
                {
                    // Stop before Play restarts the systems so each burst starts from scratch.
                    particleSystemArray[i].Stop();
                    particleSystemArray[i].Play();
                }

                GameAudioManager.Instance.Play3DSound(audioSource);
            }
        }
    }
}
