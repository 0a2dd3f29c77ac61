/*
 * Fades an ad-break overlay in and out and, once it is shown, opens an interstitial video. OnShow
 * activates the object, fades the canvas group to full alpha, waits a configured delay, then
 * requests the video; when the video reports back, the app navigates to a saved page. OnHide fades
 * to zero without waiting and then deactivates the object. Only one fade coroutine runs at a time,
 * and timings and the panel alpha come from configuration read in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAdBreakPanel : MonoBehaviour
{
    #region VARIABLES
    #region SERIALIZED_FIELDS
    [SerializeField]
    private CanvasGroup myCanvasGroup = null;
    [SerializeField]
    private Image myPanel = null;
    #endregion

    private OFloat fadeInSeconds;
    private OFloat fadeOutSeconds;
    private OFloat waitSeconds;
    private OFloat panelAlphaValue;

    private Coroutine myCoroutine;
    #endregion

    #region UNITY_CALLBACKS
    private void Awake()
    {
        // Values must be read before SetAlphaPanel, which uses the parsed panel alpha.
        ParseValues();
        SetAlphaPanel();
    }

    private void OnDisable()
    {
        // Stopping here drops the pending callback, so a fade cut short by deactivation never
        // opens the video or deactivates the object.
        StopActiveCoroutine();
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    private void Update()
    {
        // Holding Shift, Enter shows the panel and Backspace hides it.
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
            if (Input.GetKeyDown(KeyCode.Return)) {
                OnShow();
            } else if (Input.GetKeyDown(KeyCode.Backspace)) {
                OnHide();
            }
        }
    }
    #endregion

    #region METHODS
    public void OnShow()
    {
        if (!gameObject.activeSelf) {
            gameObject.SetActive(true);
        }
        Fade(1f, ShowInterstitialsVideo);
    }

    public void OnHide()
    {
        if (!gameObject.activeSelf) {
            return;
        }
        Fade(0f, () =>
        {
            gameObject.SetActive(false);
        }, false);
    }

    private void ParseValues()
    {
        // Without a configuration manager, nothing is set on these four values.
        if (ConfigurationManager.Instance != null) {
            fadeInSeconds.Set(ConfigurationManager.Instance.GetInterstitialsParameter("adBreakFadeInSeconds", 1f));
            fadeOutSeconds.Set(ConfigurationManager.Instance.GetInterstitialsParameter("adBreakFadeOutSeconds", 0f));
            waitSeconds.Set(ConfigurationManager.Instance.GetInterstitialsParameter("secondsBeforeOpeningVideoAds", 1f));
            panelAlphaValue.Set(ConfigurationManager.Instance.GetInterstitialsParameter("panelNormalizedAlpha", 0.8f));
        }
    }

    private void SetCanvasGroup(bool value)
    {
        if (myCanvasGroup == null) {
            return;
        }
        myCanvasGroup.alpha = value ? 1f : 0f;
        myCanvasGroup.blocksRaycasts = value;
        myCanvasGroup.interactable = value;
    }

    private void SetAlphaPanel()
    {
        if (myPanel == null) {
            return;
        }
        Color c = myPanel.color;
        c.a = panelAlphaValue.Value;
        myPanel.color = c;
    }

    private void Fade(float target, System.Action callback = null, bool shouldWait = true)
    {
        // Without a canvas group, no fade runs and the callback is never invoked.
        if (myCanvasGroup == null) {
            return;
        }
        // Starting a new fade cancels the running one, along with its callback.
        StopActiveCoroutine();
        myCoroutine = StartCoroutine(FadeCO(target, callback, shouldWait));
    }

    private System.Collections.IEnumerator FadeCO(float target, System.Action callback, bool shouldWait)
    {
        float startAlpha = myCanvasGroup.alpha;
        int targetAlpha = (int) Mathf.Clamp01(target);

        float seconds = 0f;
        float difference = targetAlpha - startAlpha;
        if (difference > 0) {
            seconds = fadeInSeconds.Value;
        } else if (difference < 0) {
            seconds = fadeOutSeconds.Value;
        }
        // Duration scales with the distance left, e.g. a 1 second fade-in starting at alpha 0.4
        // takes 0.6 seconds.
        float totalSeconds = seconds * Mathf.Abs(difference);

        float step = 0;
        while (step < 1f) {
            // If the duration is zero, step jumps past 1 on the first frame and alpha snaps to the
            // target.
            step += Time.deltaTime / totalSeconds;
            myCanvasGroup.alpha = Mathf.Lerp(startAlpha, targetAlpha, step);

            yield return null;
        }
        // Makes the end state exact and enables input only when fully shown.
        SetCanvasGroup(targetAlpha == 1);
        if (shouldWait) {
            yield return new WaitForSeconds(waitSeconds.Value);
        }
        if (callback != null) {
            callback();
        }
    }

    private void ShowInterstitialsVideo()
    {
        SoccerVideoAds.Instance.ShowInterstitialVideo((result) =>
        {
            InterstitialsUtils.GoToSavedPage();
        });
    }

    private void StopActiveCoroutine()
    {
        if (myCoroutine == null) {
            return;
        }
        StopCoroutine(myCoroutine);
        myCoroutine = null;
    }
    #endregion
}
