using System.Collections;
using UnityEngine;

/// <summary>
/// Shakes its transform around the local position it had when the shake started. Clearing
/// shakeEnabled ends a shake at once and puts the transform back, so other scripts can move it.
/// </summary>
public class TransformShaker : MonoBehaviour
{
    private bool enabledShake = true;
    private Vector3 restPosition;
    private Coroutine shakeCoroutine;

    public bool shakeEnabled
    {
        get { return enabledShake; }
        set
        {
            enabledShake = value;
            if (!value)
                StopShake();
        }
    }

    /// <summary>
    /// Moves the transform to a random offset of up to amplitude on each axis, frequency times
    /// per second, for duration seconds. A new shake replaces the running one.
    /// </summary>
    public void RandomShake(float amplitude, float frequency, float duration)
    {
        if (!enabledShake)
            return;

        StopShake();
        restPosition = transform.localPosition;
        shakeCoroutine = StartCoroutine(Shake(amplitude, frequency, duration));
    }

    void StopShake()
    {
        if (shakeCoroutine == null)
            return;

        StopCoroutine(shakeCoroutine);
        shakeCoroutine = null;
        transform.localPosition = restPosition;
    }

    IEnumerator Shake(float amplitude, float frequency, float duration)
    {
        float step = 1f / frequency;
        for (float t = 0f; t < duration; t += step)
        {
            transform.localPosition = restPosition + new Vector3(Random.Range(-amplitude, amplitude), Random.Range(-amplitude, amplitude), Random.Range(-amplitude, amplitude));
            yield return new WaitForSeconds(step);
        }
        transform.localPosition = restPosition;
        shakeCoroutine = null;
    }
}
