/*
 * Replays a legacy Animation at random intervals measured on TimeManager.time. The first wait is
 * drawn from the firstTimeFreq range and later waits from the timeFreq range. Update alternates
 * between waiting and playing; when the clip ends, it restarts the timer and draws a new interval.
 */
using UnityEngine;

public class UIPlayAnimWithFrequence : MonoBehaviour {
	public bool debugEnabled;
	//intervallo in cui puo' partire l'animazione
	public float firstTimeFreqMin = 4f;
	public float firstTimeFreqMax = 8f;
	public float timeFreqMin = 5f;
	public float timeFreqMax = 5f;
	public float animSpeed = 1f;

	private float timeFreq;
	/// <summary>
	/// A negative value means no start time is recorded yet; Update fills it in on the first
	/// waiting frame.
	/// </summary>
	private float lastTime = -1;
	private Animation anim;
	bool animating = false;
	
	public void OnSetTimeFreqValues()
	{
		if(animating == false)
		{
			// The first-wait range is used while idle, the regular range while playing.
			timeFreq = Random.Range(firstTimeFreqMin, firstTimeFreqMax);
		}
		else
		{
			timeFreq = Random.Range(timeFreqMin, timeFreqMax);
		}
	}

	void Awake () 
	{
		anim = GetComponent<Animation>();
	}
	
	void OnEnable() 
	{
		if (TimeManager.Instance != null && TimeManager.Instance.MasterSource != null)
		{
			lastTime = TimeManager.time;
		}

		animating = false;
		timeFreq = Random.Range(firstTimeFreqMin, firstTimeFreqMax); // la prima volta utilizzo i parametri iniziali
		anim.Stop();
		GameUtils.Reset(anim);
	}

	void Update () 
	{
		if(animating == false)
		{
			if(lastTime < 0f)
			{
				lastTime = TimeManager.time; // nota: non timeSinceLevelLoad
			}

			if(TimeManager.time  - lastTime > timeFreq)
			{
				// Speed is applied to the clip state before every replay.
				anim[anim.clip.name].speed = animSpeed;
				anim.Stop();
				anim.Play();
				animating = true;
			}
		}
		else
		{
			// reset su anim
			if(!anim.isPlaying || anim[anim.clip.name].normalizedTime >= 1f)
			{
				animating = false;
				anim.Stop();
				lastTime = TimeManager.time; // nota: non timeSinceLevelLoad
				timeFreq = Random.Range(timeFreqMin, timeFreqMax);
			}
		}
	}
}
