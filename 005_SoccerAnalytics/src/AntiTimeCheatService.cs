/*
 * A background thread repeatedly sleeps for a fixed interval and measures how many wall-clock
 * milliseconds actually passed, storing each sample in a six-slot ring buffer. Update, on the main
 * thread, reads those samples while the static isActive flag is set. When the latest sample is
 * short or the trimmed mean is long, and canChangeTimeScale allows it, Update scales the
 * TimeManager master source by interval divided by the latest sample. When that condition clears,
 * it restores the initial max delta and a multiplier of 1.
 */
using System;
using System.Threading;
using UnityEngine;
 
 
public class AntiTimeCheatService : MonoBehaviour
{

    public static bool isActive = false;
    public static bool canChangeTimeScale = false;

    private System.Threading.Thread listenerThread;
    private System.DateTime prevTime;
    private double millisDiff = 0;
    private double maxDiff = 0;
    private double minDiff = 0;
    private double[] lastDiffs;
    private int arrayIndex = 0;
    private bool wasChanged = false;
    private float timeInitialMaxDelta;

    /// <summary>
    /// 100 × 8 = 800 ms: the length of each sleep, and so the expected value of every sample.
    /// </summary>
    public const float interval = 100f * 8f; 
 

    void Awake()
    {
        lastDiffs = new double[6];
        timeInitialMaxDelta = Time.maximumDeltaTime;
    }

    void OnDestroy()
    {
        if (listenerThread != null)
            listenerThread.Abort();
    }

    void Update()
    {
        if (CheckIfActive() && millisDiff > 0)
        {
            // Example: with a trimmed mean of 1100 ms, 1100 > 800 × 1.3 = 1040, so the branch is
            // taken; a latest sample under 750 also takes it on its own.
            if (millisDiff < 750 || GetMeanMillisDiff() > interval * 1.3f) // 1.3f means that we have faster time running e.i +30%
            {
                if (canChangeTimeScale)
                {
                    wasChanged = true;
                    // Example: a latest sample of 400 ms gives 800 / 400 = 2, and the max delta
                    // becomes the initial value divided by 2.
                    float multiplier = (float)(interval / millisDiff);
 
                    Time.maximumDeltaTime = timeInitialMaxDelta * (1 / multiplier);
			        TimeManager.Instance.MasterSource.TimeMultiplier = multiplier;
			        TimeManager.Instance.MasterSource.maxDeltaTime = Time.maximumDeltaTime;
                    return;
                }
            }
        }

        // Values are restored only when this component changed them and the multiplier is not
        // already 1.
        if (wasChanged && TimeManager.Instance.MasterSource.TimeMultiplier != 1f)
        {
            wasChanged = false;
   
            Time.maximumDeltaTime = timeInitialMaxDelta;
			TimeManager.Instance.MasterSource.TimeMultiplier = 1f;
			TimeManager.Instance.MasterSource.maxDeltaTime = Time.maximumDeltaTime;
        }
    }

    /// <summary>
    /// Runs every frame, so the thread starts or stops on the first Update after isActive changes.
    /// </summary>
    private bool CheckIfActive()
    {
        if (!isActive)
        {
            if (listenerThread != null)
                listenerThread.Abort();
            listenerThread = null;
        }
        else
        {
            if (listenerThread == null)
                 StartThread();
        }

        return isActive;
    }

    private void StartThread()
    {
            listenerThread = new System.Threading.Thread(() =>
          {
              while (true)
              {
                  prevTime = System.DateTime.Now;
                  System.Threading.Thread.Sleep((int)interval);

                  // These fields are written on this thread and read by Update on the main thread.
                  millisDiff = (System.DateTime.Now - prevTime).TotalMilliseconds;
                  maxDiff = millisDiff > maxDiff ? millisDiff : maxDiff;
                  // A minDiff of 0 counts as unset, so the first sample becomes the minimum.
                  minDiff = minDiff > millisDiff || minDiff == 0 ? millisDiff : minDiff;

                  lastDiffs[arrayIndex] = millisDiff;

                  // The index wraps over the six slots, so the oldest sample is overwritten.
                  arrayIndex = (arrayIndex + 1) % lastDiffs.Length;
              }
          });
        listenerThread.Start();
    }

    /// <summary>
    /// Averages the buffer without the first minimum, the first maximum and zero slots. Example:
    /// [800, 810, 790, 1200, 805, 0] gives min 0 and max 1200, so the sum is 3205 over 4 samples,
    /// which is 801.25. The -1 marker makes only the first copy of each extreme drop out. An empty
    /// buffer returns the latest sample.
    /// </summary>
    private double GetMeanMillisDiff()
    {
        double max = 0;
        double min = 0;
        for (int i = 0; i < lastDiffs.Length; i++)
        {
            min = min > lastDiffs[i] || min == 0 ? lastDiffs[i] : min;
            max = max < lastDiffs[i] ? lastDiffs[i] : max;
        }

        int n = 0;
        double sum = 0;
        for (int iter = 0; iter < lastDiffs.Length; iter++)
        {
            bool maxIsEqual = max != -1 ? lastDiffs[iter] == max : false;
            bool minIsEqual = min != -1 ? lastDiffs[iter] == min : false;
            max = maxIsEqual ? -1 : max;
            min = minIsEqual ? -1 : min;
            if (!minIsEqual && !maxIsEqual && lastDiffs[iter] != 0)
            {
                sum = sum + lastDiffs[iter];
				n++;
			}
		}
		return sum == 0 ? millisDiff : sum / n ;
	}
}
