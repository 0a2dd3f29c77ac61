/*
 * Shows an unlock popup in one of two modes, career or Lucky Shot. On close, it either starts that
 * mode from the main page or restores the app step saved when the popup opened. Each show method
 * saves the current step, switches to its own state and sets one animator flag. The matching
 * entering flag then blocks closing until Update sees the enter state over 99% played. Closing
 * sets exiting, and Update pops the popup once the animator reaches PopupStart and then acts on
 * startCareer or startLS.
 */
using UnityEngine;
using StateManagement;

public class UICareerUnlockedPopup : MonoBehaviour {

    public static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
    /// <summary>
    /// Enter-state hashes for the normal and immediate variants; Update accepts either one to lift
    /// the entering lock.
    /// </summary>
    static int pageEnterId = Animator.StringToHash("Base Layer.PopupEnter");
    static int pageEnterIdImmediate = Animator.StringToHash("Base Layer.PopupEnterImmediate");

	public Animator anim;
	public UnityEngine.UI.Text tfTitle;
    public UnityEngine.UI.Text tfDescr;
    public UnityEngine.UI.Text tfKeepPlaying;
    public UnityEngine.UI.Image imgBanner;

    public Sprite careerSprite;
    public Sprite lsSprite;

    bool exiting;
    bool entering;
    bool enteringImmediate;

    /// <summary>
    /// App step captured on show and restored by Update when the popup closes without starting a
    /// mode.
    /// </summary>
    StepDescription previousAppState;

    bool forCareer = true;

    bool startCareer = false;
    bool startLS = false;

    bool forLS = false;

    protected void OnBackButtonAction()
    {
        Signal_BtQuitRelease();
    }

    /// <summary>
    /// Starts the enter clip at 10% and clears all three flags, so closing is allowed at once on
    /// this path. It also sets the career page's crowd sound timer to twice the clip length plus
    /// 1.8 s from now; for example, a 3 s clip gives now plus 7.8 s.
    /// </summary>
    void OnEnter(UIPopup popup)
    {
        anim.Play("PopupEnter", 0, 0.1f);
        exiting = false;
        entering = false;
        enteringImmediate = false;

        UIRoot.Instance.Career3DPage.enteringCareerSoundTimer = TimeManager.time + GameAudioManager.Instance.GetAudioClip("menu_career_crowd").length * 2.0f + 1.8f;
    }


    public void OnShowForCareer() {

        previousAppState = Manager<AppStateManager>.Get().GetStep(false);
        Manager<AppStateManager>.Get().ChangeState(State.CareerUnlockedPopup);

        anim.SetBool("entering", true);
        entering = true;


        GameAudioManager.Instance.PlaySound("menu_rew_players");
        GameAudioManager.Instance.PlaySoundWithDelay("menu_career_crowd", 1.8f);

        forCareer = true;
        forLS = false;

        tfTitle.text = LocalizationManager.Instance.GetLocaleString("unlock_title");
        imgBanner.sprite = careerSprite;


        // With OpenTimedBagsTutorial done, the popup shows the unlocked description and a start
        // button; otherwise it shows the in-tutorial text and a close label.
        if (Manager<TutorialManager>.Get().GetStateDone(typeof(OpenTimedBagsTutorial)))
        {
            tfDescr.text = LocalizationManager.Instance.GetLocaleString("unlocked_career_descr");
            tfKeepPlaying.text = LocalizationManager.Instance.GetLocaleString("start_tutorial_bt");
        }
        else
        {
            tfDescr.text = LocalizationManager.Instance.GetLocaleString("unlocked_career_in_tutorial");
            tfKeepPlaying.text = LocalizationManager.Instance.GetLocaleString("pausepopup_close");
        }
    }

    /// <summary>
    /// The Lucky Shot mode takes its texts from the caller and uses the immediate enter animation.
    /// playSound chooses between the reward and crowd sounds and a delayed panel sound.
    /// </summary>
    public void OnShowForLS(string unlockTitle, string descr, string keepPlayingText, bool playSound)
    {
        previousAppState = Manager<AppStateManager>.Get().GetStep(false);
        Manager<AppStateManager>.Get().ChangeState(State.LuckyShotReadyPopup);

        anim.SetBool("enteringImmediate", true);
        enteringImmediate = true;

        if (playSound)
        {
            GameAudioManager.Instance.PlaySound("menu_rew_players");
            GameAudioManager.Instance.PlaySoundWithDelay("menu_career_crowd", 1.8f);
        }
        else
        {
            GameAudioManager.Instance.PlaySoundWithDelay("menu_panel", 0.5f);
        }

        forCareer = false;
        forLS = true;

        tfTitle.text = unlockTitle;
        imgBanner.sprite = lsSprite;

        tfDescr.text = descr;
        tfKeepPlaying.text = keepPlayingText;
    }

    public void Signal_BtQuitRelease()
    {
        // Clearing both start flags makes Update fall back to restoring previousAppState.
        startCareer = false;
        startLS = false;
        GameAudioManager.Instance.PlaySound("click");
        ClosePopupInternal();
    }

    /// <summary>
    /// Keep playing starts the current mode only once OpenTimedBagsTutorial is done; otherwise it
    /// acts like quit. The show methods always set forLS and forCareer as opposites, so one branch
    /// runs.
    /// </summary>
    public void Signal_BtKeepPlayingRelease()
    {
        if(forLS)
        {
            startCareer = false;

            if (Manager<TutorialManager>.Get().GetStateDone(typeof(OpenTimedBagsTutorial)))
            {
                startLS = true;
            }
            else
            {
                startLS = false;
            }
        }

        if(forCareer)
        {
            startLS = false;

            if(Manager<TutorialManager>.Get().GetStateDone(typeof(OpenTimedBagsTutorial)))
            {
                startCareer = true;
            }
            else
            {
                startCareer = false;
            }
        }
        
        GameAudioManager.Instance.PlaySound("click");
        ClosePopupInternal();
    }

    void ClosePopupInternal()
    {
        // A tap during the enter animation is ignored rather than queued, so it has to be repeated
        // after the intro ends.
        if (exiting || entering || enteringImmediate)
            return;

        GameAudioManager.Instance.PlaySound("menu_panel");

        exiting = true;
        anim.SetBool("entering", false);
        // Both flags are cleared because either show path may have set one of them.
        anim.SetBool("enteringImmediate", false);
    }

	void Update () {
        if(exiting)
        {
            if(anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                UIManager.Instance.PopPopup();

                // startCareer takes priority over startLS; when neither is set, the app returns to
                // the saved step.
                if(startCareer)
                {
                    UIRoot.Instance.MainPage.PlayCareerClick();
                }
                else if(startLS)
                {
                    UIRoot.Instance.MainPage.OnLuckyShot();
                }
                else
                {
                    Manager<AppStateManager>.Get().ChangeState(previousAppState.major, previousAppState.minor);
                }
            }
        }
        else if(entering || enteringImmediate)
        {
            if(anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId || anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterIdImmediate)
            {
                // A normalizedTime above 0.99 counts as finished; for example, 0.995 releases the
                // lock and 0.98 does not.
                if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.99)
                {
                    entering = false;
                    enteringImmediate = false;
                }
            }
        }
	}
}
