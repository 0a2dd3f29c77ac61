/*
 * Plays this object's audio source only while the main camera is within the source's maxDistance.
 * Distance is checked every 0.1 to 0.148 s rather than every frame, while mute follows the sound
 * setting and pause state each frame.
 */
using UnityEngine;

public class WorldAmbientSound : MonoBehaviour
{
    protected AudioSource myAudioSource;
    protected Transform myListener;
    protected float maxDistance;

	// Use this for initialization
	void Start ()
    {
        myAudioSource = gameObject.GetComponent<AudioSource>();

        myListener = GameObject.FindGameObjectWithTag("MainCamera").transform;

        maxDistance = myAudioSource.maxDistance;

        nextUpdateTime = TimeManager.Instance.MasterSource.TotalTime;
    }

    protected float nextUpdateTime = -1;

	// Update is called once per frame
	void Update ()
    {
        myAudioSource.mute = !GameAudioManager.Instance.SoundsEnabled || (TimeManager.Instance.MasterSource.IsPaused);

        float fShiftedTotalTime = TimeManager.Instance.MasterSource.TotalTime;

        if (fShiftedTotalTime > nextUpdateTime)
        {
            // A random extra of 0 to 3 steps of 16 ms keeps many emitters from checking on the
            // same frame.
            nextUpdateTime = fShiftedTotalTime + 0.1f + Random.Range(0, 4) * 0.016f;

            float distToListenerSqrMag = Vector3.SqrMagnitude(myListener.position - transform.position);

            // Compares squared distances, so a maxDistance of 20 is checked against 400.
            if (distToListenerSqrMag <= maxDistance * maxDistance)
            {
                if (!myAudioSource.isPlaying)
                    myAudioSource.Play();
            }
            else
            {
                if (myAudioSource.isPlaying)
                    myAudioSource.Stop();
            }
        }
	}
}
