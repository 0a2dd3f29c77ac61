/*
 * Builds and shows a scrolling credits popup, then drives its entry and exit through an Animator.
 * OnShow switches the app state, assembles rich-text credits from configuration and localization,
 * sizes the text and scroll content to fit, and starts the enter animation. Update polls the
 * animator. Once the enter state finishes, it notifies the active page. While exiting, reaching
 * the start state steps the app state back and removes the panel. The back button sets exiting,
 * which Update must see before removal happens. OnDisable sends the removal notice if closing
 * never did.
 */
using UnityEngine;
using UnityEngine.UI;
using StateManagement;

public class UICredits : MonoBehaviour
{
    public Text tfCredits;
    public Scrollbar scrollBar;
    public RectTransform scrollerContentRectTransform;
    public Animator anim;
    /// <summary>
    /// Hashes compared with fullPathHash in Update. The exit check waits for the animator to return
    /// to "PopupStart" after "entering" is set false.
    /// </summary>
    static int pageEnterId = Animator.StringToHash("Base Layer.PopupEnter");
    static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
    bool checkIfEnterFinished;
    bool startRemoveMsgSent;
    bool exiting = false;
    public void OnShow()
    {
        Manager<AppStateManager>.Get().ChangeState(State.Options, "CreditsPanel");

        string mainCredits = ConfigurationManager.Instance.GetCredits("main");
        string specialThanksCredits = ConfigurationManager.Instance.GetCredits("special_thanks");
        string lineSpace = "\n\n\n";
        string sizeSpace = "\n\n";
        string titleColor = "#D25400FF";
        string contentColor = "#FFFFFFFF";
        int titleSize = 50;
        int contentSize = 32;

        string main = string.Empty;
        // An empty section is dropped entirely, so with no special thanks the text holds only the
        // main block followed by three newlines.
        if (!mainCredits.Equals(string.Empty))
        {
            main += "<size=" + contentSize + ">" + "<color=" + contentColor + ">" + mainCredits + lineSpace + "</color>" + "</size>";
        }

        string special_thanks = string.Empty;
        if (!specialThanksCredits.Equals(string.Empty))
        {
            special_thanks = "<size=" + titleSize + ">" + "<color=" + titleColor + ">" + LocalizationManager.Instance.GetLocaleString("credits_category_special_thanks") + sizeSpace + "</color>" + "</size>";
            special_thanks += "<size=" + contentSize + ">" + "<color=" + contentColor + ">" + specialThanksCredits + lineSpace + "</color>" + "</size>";
        }

        string final = main + special_thanks;

        tfCredits.text = final;
        // The text height is its preferred height plus 10. The content then adds 40 minus the
        // text's y offset, so a preferred height of 800 at y -20 gives 860.
        tfCredits.GetComponent<RectTransform>().sizeDelta = new Vector2(tfCredits.GetComponent<RectTransform>().sizeDelta.x,
            tfCredits.preferredHeight + 10);

        scrollerContentRectTransform.sizeDelta = new Vector2(scrollerContentRectTransform.sizeDelta.x, tfCredits.preferredHeight - tfCredits.GetComponent<RectTransform>().anchoredPosition.y + 40);
        scrollerContentRectTransform.anchoredPosition = new Vector2(0,425);
        scrollBar.value = 1;
        checkIfEnterFinished = true;
        startRemoveMsgSent = false;
        // Forces the start state before setting "entering", so a reopened panel replays the enter
        // animation from the beginning.
        anim.Play("PopupStart");
            
        anim.SetBool("entering", true);
        exiting = false;
    }

    void ClosePopupInternal()
    {
        // Repeated back presses return here, so the removal message is sent at most once per
        // opening.
        if (exiting)
            return;

        startRemoveMsgSent = true;
        ((Component) UIManager.Instance.ActivePage).SendMessage("OnStartRemoveCreditsPanel", SendMessageOptions.DontRequireReceiver);
        exiting = true;
        anim.SetBool("entering", false);
    }

    protected void OnBackButtonAction()
    {
        Signal_OnBackRelease();
    }

    public void Signal_OnBackRelease()
    {
        // play sound
        GameAudioManager.Instance.PlaySound("click", false);
        ClosePopupInternal();   
    }

    void OnDisable()
    {
        if (UIManager.Instance != null && UIManager.Instance.ActivePage != null)
        {
            // Only sends if ClosePopupInternal did not already, so the active page is told once.
            if (!startRemoveMsgSent)
            {
                ((Component) UIManager.Instance.ActivePage).SendMessage("OnStartRemoveCreditsPanel", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    private void Update()
    {
        if (checkIfEnterFinished)
        {
            if (!exiting)
            {
                if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId)
                {
                    if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
                    {
                        ((Component) UIManager.Instance.ActivePage).SendMessage("OnCreditsPanelAppeared", SendMessageOptions.DontRequireReceiver);
                        checkIfEnterFinished = false;
                    }
                }    
            }
        }

        if (exiting)
        {
            // Back and removal run once the animator is back in the start state after exiting.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                Manager<AppStateManager>.Get().Back(false, false, false);
                UIRoot.Instance.RemoveCreditsPanel();
            }
        }
    }
}
