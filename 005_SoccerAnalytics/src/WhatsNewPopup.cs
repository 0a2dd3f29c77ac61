/*
 * Fills a popup from a rules object. Setup sets localized texts, hides empty labels and sections,
 * and can spawn a named header prefab and pass it extra data. It also builds a timed list of steps
 * that the continue button starts. The steps run in order inside one coroutine, and each waits its
 * own delay first, so the delays add up. activeCoroutine stops a second sequence from starting
 * through the continue or close paths. OnDisable removes button listeners, clears the handle and
 * destroys spawned header children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WhatsNew;

public class WhatsNewPopup : MonoBehaviour
{
    [SerializeField] Animator anim;
    [SerializeField] GameObject closeButton;

    [Header("Body")]
    [SerializeField] Transform header;
    [SerializeField] Transform body;
    [SerializeField] Text title;
    [SerializeField] Text update;
    [SerializeField] Text description;
    [SerializeField] Text continueText;
    [SerializeField] GameObject spaceUnderDescription;
    [SerializeField] Button continueButton;
    [SerializeField] Button bgButton;
    [SerializeField] ParticleSystem collectParticles;

    [SerializeField] List<GameObject> prefabsList;

    private bool canClose;
    private const float POPUP_ANIMATION_EXIT_SECONDS = 0.35f;
    private const float FADE_TO_BLACK_SECONDS = 0.30f;
    private Coroutine activeCoroutine = null;
    private string updateTextLocaleId = "update_client_version";

    public void Setup(WhatsNewConfigRulesData rules)
    {
        // canClose also gates ClosePopup, not only the close button's visibility.
        canClose = rules.canClose;
        closeButton.gameObject.SetActive(canClose);

        SetText(title, rules.titleId);
        // The version replaces "$" in the localized text; a version of "0" hides the label
        // instead.
        SetText(update, updateTextLocaleId, rules.updateVersion);
        SetText(description, rules.descriptionId);
        SetText(continueText, rules.buttonId);
        spaceUnderDescription.SetActive(!string.IsNullOrEmpty(description.text));

        body.gameObject.SetActive(!string.IsNullOrEmpty(title.text) || !string.IsNullOrEmpty(update.text) || !string.IsNullOrEmpty(description.text));

        // The prefab is matched by exact name; when nothing matches, no header is spawned.
        if (!string.IsNullOrEmpty(rules.headerPrefabName) && prefabsList.Count > 0)
        {
            GameObject prefabToSpawn = prefabsList.Find(prefab => prefab.name.Equals(rules.headerPrefabName));
            if (prefabToSpawn != null)
            {
                GameObject go = Instantiate(prefabToSpawn, header);
                // Extra data reaches the element only when the spawned object has an
                // IWhatsNewElement component.
                if (go != null && !string.IsNullOrEmpty(rules.extraDataElement))
                {
                    IWhatsNewElement currentElement = go.GetComponent(typeof(IWhatsNewElement)) as IWhatsNewElement;
                    if (currentElement != null)
                    {
                        currentElement.Setup(rules.extraDataElement);
                    }
                }
            }
        }

        // A null action is allowed; the final step checks for it before calling.
        Action ConfigAction = WhatsNewData.GetButtonActionByRules(rules);

        // Each delay counts from the end of the previous step. Example: with
        // secondsBeforePopupClosing 1 and fading on, the steps run at 0 s (sound), 1.0 s (close
        // animation), 1.25 s (fade) and 1.55 s (final action).
        List<DelayedActionData> actions = new List<DelayedActionData>
        {
            new DelayedActionData(0.0f, () => {
                GameAudioManager.Instance.PlaySound("menu_button_collect");
                continueButton.gameObject.SetActive(false);

                if (rules.showCollectParticles)
                {
                    collectParticles.gameObject.SetActive(true);
                }
            }),
            new DelayedActionData(rules.secondsBeforePopupClosing, () => {
                StartClosingAnimation();
            })
        };

        float totalSecondsForExit = POPUP_ANIMATION_EXIT_SECONDS;
        if(rules.fadeToBlackBeforeAction)
        {
            actions.Add(new DelayedActionData(0.25f, () => {
                UIFader.FadeToBlack(FADE_TO_BLACK_SECONDS);
            }));

            // With fading on, the final wait is 0.30 s instead of 0.35 s.
            totalSecondsForExit = FADE_TO_BLACK_SECONDS;
        }

        actions.Add(new DelayedActionData(totalSecondsForExit, () => {
            collectParticles.gameObject.SetActive(false);

            if (ConfigAction != null)
            {
                ConfigAction();
            }

            // The popup is removed from the stack under its type name.
            UIManager.Instance.RemovePopupFromStack(this.GetType().ToString());
        }));

        if (continueButton != null && !continueButton.gameObject.activeSelf)
        {
            continueButton.gameObject.SetActive(true);
        }

        // Each Setup adds one listener, which ignores clicks while a sequence runs; OnDisable
        // removes all listeners.
        continueButton.onClick.AddListener(() => { if (activeCoroutine == null) { activeCoroutine = StartCoroutine(DelayedActionsCall(actions)); } });
    }

    private void ClosePopup()
    {
        // Closing is refused while the continue sequence runs or when the rules forbid it.
        if (activeCoroutine != null || !canClose)
            return;


        List<DelayedActionData> actions = new List<DelayedActionData>
        {
            new DelayedActionData(0.0f, () => {
                StartClosingAnimation("menu_panel");
            }),
            new DelayedActionData(POPUP_ANIMATION_EXIT_SECONDS, () => {
                UIManager.Instance.RemovePopupFromStack(this.GetType().ToString());
            })
        };

        activeCoroutine = StartCoroutine(DelayedActionsCall(actions));
    }

    private void StartOpeningAnimation()
    {
        GameAudioManager.Instance.PlaySound("menu_panel");
        anim.SetBool("entering", true);
    }

    private void StartClosingAnimation(string soundName = "")
    {
        if(!string.IsNullOrEmpty(soundName))
        {
            GameAudioManager.Instance.PlaySound(soundName);
        }

        anim.SetBool("entering", false);
    }

    private void SetText(Text label, string localeId, string valueToReplaceToSpecialChar = null)
    {
        if (label == null)
            return;

        string text = string.Empty;

        if (LocalizationManager.Instance != null && !string.IsNullOrEmpty(localeId))
        {
            text = LocalizationManager.Instance.GetLocaleString(localeId);
        }

        // The label is hidden when there is no localized text or the replacement value is the
        // string "0".
        if ((string.IsNullOrEmpty(text)) || (valueToReplaceToSpecialChar != null && valueToReplaceToSpecialChar == 0.ToString()))
        {
            label.gameObject.SetActive(false);
        }
        else
        {
            string specialCharToReplace = "$";
            // Every "$" in the text is replaced, not only the first.
            if (!string.IsNullOrEmpty(valueToReplaceToSpecialChar) && text.Contains(specialCharToReplace))
            {
                text = text.Replace(specialCharToReplace, valueToReplaceToSpecialChar);
            }

            label.text = text;
            label.gameObject.SetActive(true);
        }
    }

    #region Signals
    protected void OnBackButtonAction()
    {
        ClosePopup();
    }

    public void Signal_OnBackgroundButtonRelease()
    {
        ClosePopup();
    }

    public void Signal_OnCloseButtonRelease()
    {
        ClosePopup();
    }

    void OnShow(UIPopup popup) { Signal_OnShow(popup); }

    void Signal_OnShow (UIPopup popup)
    {
        StartOpeningAnimation();
    }

    void Signal_OnHide (UIPopup popup)
    {
        if(this.gameObject.activeSelf)
            this.gameObject.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Null steps are skipped, and steps with a zero delay run in the same frame without yielding.
    /// </summary>
    private IEnumerator DelayedActionsCall(List<DelayedActionData> actions)
    {
        if(actions == null || actions.Count <=0)
            yield break;

        for(int i=0; i < actions.Count; i++)
        {
            if (actions[i] == null)
                continue;

            if(! Mathf.Approximately(0.0f, actions[i].secondsBeforeStarting))
                yield return new WaitForSeconds(actions[i].secondsBeforeStarting);

            if(actions[i].action != null)
                actions[i].action();
        }

        // This runs only after all steps finish, which lets a later sequence start.
        activeCoroutine = null;
    }

    void OnDisable()
    {
        if(continueButton != null)
        {
            continueButton.onClick.RemoveAllListeners();
        }

        // Disabling the object stops any running sequence, so the handle is cleared here.
        activeCoroutine = null;

        // Spawned header prefabs are removed so a later Setup starts with an empty header.
        for (int i = header.childCount - 1; i >= 0; i--)
        {
            if (header.GetChild(i) == null)
                continue;

            Destroy(header.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// One step in a sequence: a delay counted from the previous step, then an action.
    /// </summary>
    public class DelayedActionData
    {
        public float secondsBeforeStarting;
        public Action action;

        public DelayedActionData(float secondsBeforeStarting, Action action)
        {
            this.secondsBeforeStarting = secondsBeforeStarting;
            this.action = action;
        }
    }
}
