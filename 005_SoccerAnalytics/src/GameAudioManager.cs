/*
 * Drives game music and crowd reactions on top of the base audio manager. It exposes itself
 * through a static Instance, switches between menu music and silence in play, and eases music
 * volume toward targets with per-frame coroutines. Crowd sounds are rate-limited by shared
 * timestamps. A goal-post reaction recorded in lastGoalPostExultTime makes an exult played within
 * a quarter second after it forced and loudest. Instance stays null until Awake runs.
 */
using UnityEngine;
using System.Collections;

public class GameAudioManager : AudioManager
{	
    /// <summary>
    /// Assigned in Awake, so the last instance to wake replaces any earlier one.
    /// </summary>
    public static GameAudioManager Instance;
	
    public static readonly float STANDARD_MUSIC_VOLUME = 0.4f;
	
	private float lastExultTime = -1;
	private float lastGoalPostExultTime = -1;

	private bool firstTimeForMusic = true;

	/// <summary>
	/// Index of the previous exult clip, used to make an immediate repeat less likely.
	/// </summary>
	private int prevExultRnd = -1;

	void Awake () 
	{
        Initialize();

        Instance = this;

		firstTimeForMusic = true;
	}


    public bool PlayOffgameMusic()
    {
        // Returns false without restarting when the menu track is already the last music played.
        if (GetLastMusic() == "interface") 
            return false;

        // This random value, 0 to 35, is passed as the fade's last argument. It is forced to 0 on
        // the first call after Awake.
        float rndTime = Random.Range(0f, 35f);

        if (firstTimeForMusic)
        {

            rndTime = 0;
        }

        firstTimeForMusic = false;


        FadeInMusic("interface", 4.5f, STANDARD_MUSIC_VOLUME, rndTime);
		return true;
    }
	
    

    public void LowerMusicVolume()
    {
        // Ducking applies only while dunk_music is the last music.
        if (GetLastMusic() != "dunk_music")
            return;

        StartCoroutine(LowerVolumeTask());
    }

    /// <summary>
    /// Moves a fixed fraction of the remaining gap each frame. At 60 fps the factor is 0.05, so
    /// going from 1.0 to 0.25 the first step gives 1.0 - 0.75*0.05 = 0.9625.
    /// </summary>
    IEnumerator LowerVolumeTask(float fVolumeToReach = 0.25f)
    {
        float fCurrent = GetMusicVolume();
        while (fCurrent != fVolumeToReach)
        {
            fCurrent = Mathf.Lerp(fCurrent, fVolumeToReach, Time.deltaTime * 3);
            // Lerp only approaches the target, so without this snap the exact-equality loop test
            // would never end.
            if (Mathf.Abs(fCurrent - fVolumeToReach) < 0.001f)
                fCurrent = fVolumeToReach;
            SetMusicVolume(fCurrent);
            yield return new WaitForEndOfFrame();
        }

        yield break;
    }


    public void RestoreMusicVolume()
    {
        if (GetLastMusic() != "dunk_music")
            return;

        StartCoroutine(RestoreMusicVolumeTask(1.0f));
    }

    IEnumerator RestoreMusicVolumeTask(float volumeToReach)
    {
        float fVolumeToReach = volumeToReach;
        float fCurrent = GetMusicVolume();
        while (fCurrent != fVolumeToReach)
        {
            // Same easing as LowerVolumeTask, at a rate of 2.9 instead of 3.
            fCurrent = Mathf.Lerp(fCurrent, fVolumeToReach, Time.deltaTime * 2.9f);
            if (Mathf.Abs(fCurrent - fVolumeToReach) < 0.001f)
                fCurrent = fVolumeToReach;
            SetMusicVolume(fCurrent);
            yield return new WaitForEndOfFrame();
        }

        yield break;
    }

    public void PlayIngameMusic()
    {
        float fadeTime = 2.75f;

        if (GameManager.Instance.IsInPracticeGameplay)
            fadeTime = 1.5f;

        // In-game music is silence: the current track fades out, faster in practice play.
        FadeOutMusic(fadeTime);
    }


    public void PlayGoalPostExultSoundSR(Vector3 ballPos, bool forced = false)
    {
        if (GameManager.Instance.IsInPracticeGameplay)
            return;

        // A 5-second cooldown applies unless forced.
        if ((TimeManager.time - lastGoalPostExultTime) < 5f && forced == false)
            return;

        bool isClose = false;

        if (forced == true)
        {
            isClose = true;
        }
        else
        {
            // Check whether any active target is close to the ball

            Soccer.Targets.TargetsManager targetsManager = Soccer.Targets.TargetsManager.Get();

            // Fixed buffer of 8 entries. Only the count returned by GetActiveTargets is read.
            Soccer.Targets.TargetBase[] targets = new Soccer.Targets.TargetBase[8];

            int targetCount = targetsManager.GetActiveTargets(targets);

            for (int i = 0; i < targetCount; i++)
            {
                // The ball counts as a near miss when it is within 1.1 units of any active target.
                if (((targets[i].transform.position) - ballPos).magnitude < 1.1f)
                {
                    isClose = true;
                    break;
                }
            }
        }

        if (isClose == true)
        {
            lastGoalPostExultTime = Time.time;

            float volume = 0.7f;

            if (forced == true)
                volume = 0.8f;

            Instance.PlaySound("oooh", volume);
        }
    }

    public void PlayGoalPostExultSoundFK()
    {
        Instance.PlaySound("oooh", 0.8f);

        lastGoalPostExultTime = Time.time;
    }

    public void PlayGoalPostUuuhSoundFK()
    {
        Instance.PlaySound("uuuh", 0.8f);

        lastGoalPostExultTime = Time.time;
    }

    /// <summary>
    /// A lighter crowd reaction with a 5-second gate and a fixed 0.55 volume. It does not update
    /// lastExultTime.
    /// </summary>
    public void PlayExultSoundBad()
    {
        if ((TimeManager.time - lastExultTime) < 5f)
            return;

        int exultRnd = Random.Range(0, 3);

        // Only one reroll is made, so the same clip can still repeat.
        if (exultRnd == prevExultRnd)
        {
            exultRnd = Random.Range(0, 3);
        }

        float volume = 0.55f;

        Instance.PlaySound("courtyard_exult" + exultRnd, volume);

        prevExultRnd = exultRnd;
    }

    public void PlayExultSound(bool forced = false)
    {
        if (GameManager.Instance.IsInPracticeGameplay)
            return;

        bool fastGoalExult = false;

        // A goal-post reaction within 0.25 s turns this into a forced exult at the loudest volume.
        if ((Time.time - lastGoalPostExultTime) < 0.25f)
        {
            forced = true;

            fastGoalExult = true;
        }

        if (forced == false)
        {
            if ((TimeManager.time - lastExultTime) < 4f)
                return;
        }

        int exultRnd = Random.Range(0, 3);

        if (exultRnd == prevExultRnd)
        {
            exultRnd = Random.Range(0, 3);
        }

        float volume = 0.55f;

        if (forced == true)
            volume = 0.7f;

        // Volume ladder: 0.55 normal, 0.7 forced, 0.88 after a fresh goal-post reaction or in
        // penalty kicks.
        if (fastGoalExult == true || Soccer.GameplayManager.Get().GetStateData().gameType == Soccer.GameplayManager.GameType.PenaltyKicks)
        {
            volume = 0.88f;
        }

        Instance.PlaySound("courtyard_exult" + exultRnd, volume);

        prevExultRnd = exultRnd;

        lastExultTime = TimeManager.time;
    }

    /// <summary>
    /// Eases toward any target, up or down, at LowerVolumeTask's rate, with no dunk_music check.
    /// </summary>
    public void FadeMusicVolume(float volumeTo)
    {
        StartCoroutine(LowerVolumeTask(volumeTo));
    }

    public void RestoreMusicVolumeFade(float volume)
    {
        StartCoroutine(RestoreMusicVolumeTask(volume));
    }
}
