/*
 * Drives the customize hub screen. On show it resets the lighting, app state, badges, footer and
 * currency bar, then either plays the normal enter animation with the 3D "Hub" scene or goes
 * straight into the skills, balls or kits view when one was requested. Button handlers share the
 * guard flags checkIfEnterFinished, goingToCustomizePanel and exiting, so taps are ignored while
 * entering, while a panel switch is pending or while leaving. A panel tap stores panelToShow and
 * plays a popup animation; ChangePanel opens the panel once the 3D manager reports that
 * "end_hub_striker" has ended. Page changes are queued in pageToGo and carried out by the next
 * Update, and static fields let other code request a panel, item or entry mode before this page is
 * shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Soccer.Lighting;
using StateManagement;
using soccer;

public class UIHubPage : MonoBehaviour, FooterHandlerInterface
{
    /// <summary>
    /// Set when a page change is queued and cleared in Signal_OnShow; while true, every input
    /// handler returns early and Update stops watching the enter animation.
    /// </summary>
    [System.NonSerialized] public bool exiting;
    public Animator anim;
    public Text tfTitle;
    public RectTransform currencyBarPlaceholder;
    public Button customizeButton;
    public Button playWithFriendButton;
    public Button homeButton;
    public Button shopButton;
    public Text tfStatsButtonLabel;
    public Text tfBallsButtonLabel;
    public Text tfKitsButtonLabel;
    public Text badgeStatsText;
    public Text badgeBallsText;
    public Text badgeKitsText;
    public PlayerStatsIndicatorUI statsIndicator;
    public Color lightColor;
    public Color gradientColor;
    [HideInInspector]
    public int showBallAtBeginning = -1;
    /// <summary>
    /// Signal_OnShow checks the three jump flags in the order balls, skills, kits, so the first one
    /// set wins, and then clears all three.
    /// </summary>
    [HideInInspector]
    public bool goToBallPageImmediate;
    [HideInInspector]
    public bool goToSkillsPageImmediate;
    [HideInInspector]
    public bool goToKitsPageImmediate;

    /// <summary>
    /// Holds "skills", "balls", "kits" or empty; ChangePanel reads it, and any other value opens
    /// nothing.
    /// </summary>
    public static string panelToShow;
    /// <summary>
    /// Lets a requested panel open on show even when the active page is not the previous page; it
    /// is cleared on either entry path.
    /// </summary>
    public static bool forcePanel;
    /// <summary>
    /// When this is 0 or more as the balls panel opens, it replaces showBallAtBeginning and is
    /// reset to -1, so it applies to one opening only.
    /// </summary>
    public static int itemToShowInPanel;
    /// <summary>
    /// Starts true so taps are ignored until Update sees the HubPageEnter state reach normalized
    /// time 1, or until another path clears it.
    /// </summary>
    private bool checkIfEnterFinished = true;
    /// <summary>
    /// Empty means no change is pending; GoToPageInternal also treats a non-empty value as "already
    /// leaving".
    /// </summary>
    private string pageToGo = string.Empty;
    public static bool enterWithPopup = false;
    public static bool forceReShow = false;
    public static bool NoEnterAnim = false;
    /// <summary>
    /// These hashes are compared with fullPathHash, so they include the layer prefix.
    /// </summary>
    public static int pageEnterId = Animator.StringToHash("Base Layer.HubPageEnter");
    public static int pageExitId = Animator.StringToHash("Base Layer.HubPageStart");
    /// <summary>
    /// Set by the panel buttons and cleared only in Signal_OnShow, so after one panel tap every
    /// other hub button stays blocked until the page is shown again.
    /// </summary>
    public static bool goingToCustomizePanel = false;

    //------------------

    void GoToPageInternal(string pageName)
    {
        // Only the first request between two Updates counts; later ones are dropped until Update
        // consumes pageToGo.
        if (pageToGo != string.Empty) return;

        pageToGo = pageName;
        exiting = true;
        anim.SetBool("entering", false);

        UI3DManager.Get().HideScene(true);
        GameManager.Instance.OnChangingToPage(pageName, false);

        // Leaving for any page but CustomizePage ends the customization analytics session, while
        // the kits path keeps it open.
        if (pageToGo != "CustomizePage")
        {
            if (SoccerAnalyticsEvents.Instance != null) SoccerAnalyticsEvents.Instance.OnUICustomizationExit();
        }
    }
    //------------------

    public void OnShow() { Signal_OnShow(GetComponent<UIPage>()); }

    void Signal_OnShow(UIPage page)
    {
        UI3DManager.Get().HideScene(true);
        LightingManager.Instance.SetState(LightStates.None);
        Manager<AppStateManager>.Get().ChangeState(StateManagement.State.Customize_Hub, null);
        SetupBadge();

        goingToCustomizePanel         = false;
        tfStatsButtonLabel.text = LocalizationManager.Instance.GetLocaleString("skills_title");
        tfBallsButtonLabel.text = LocalizationManager.Instance.GetLocaleString("menu_balls");
        tfKitsButtonLabel.text  = LocalizationManager.Instance.GetLocaleString("menu_kits");

        StartCoroutine(PrepareCanvas());

        UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(false);

        // For example, forcePanel false with the active page equal to the previous page and
        // panelToShow "balls" gives true; an empty panelToShow always gives false.
        enterWithPopup = (forcePanel || UIManager.Instance.ActivePage == UIManager.Instance.PreviousPage)
                               && panelToShow != null && panelToShow != string.Empty;

        UI3DManager.Get().OnAnimationEnded += UIHubPage_OnAnimationEnded;

        ((FooterHandlerInterface)this).Setup();

        // If the animator is still flagged as entering, the rest is skipped unless forceReShow, a
        // one-shot flag, asks for a full redo.
        if (forceReShow == false && anim.GetBool("entering") == true) return;
        forceReShow = false;

        Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder, true);

        if (enterWithPopup == false)
        {
            checkIfEnterFinished = true;
            anim.SetBool("entering", true);

            // Jumps to the end of HubPageEnter and clears checkIfEnterFinished, so input works at
            // once with no enter animation.
            if (NoEnterAnim == true)
            {
                checkIfEnterFinished = false;
                anim.Play("HubPageEnter", 0, 1f);
            }
            else
            {
                anim.Play("HubPageStart", 0, 0f);
                // Advances the animator by 0.1 seconds straight away, so the start state takes
                // effect before the next frame draws.
                anim.Update(0.1f);
            }

            // The request is consumed here because the normal entry never opens a panel.
            panelToShow = string.Empty;
            forcePanel = false;

            UI3DManager.Get().ShowScene("Hub", true, false);
        }
        else
        {
            // On the popup path the 3D scene stays hidden and ChangePanel below opens the panel
            // directly, without waiting for the striker animation.
            UI3DManager.Get().HideScene(true);

            anim.Play("HubPagePopupEnterOtherPage", 0, 0f);
            forcePanel = false;
        }

        tfTitle.text = LocalizationManager.Instance.GetLocaleString("menu_customize");
        statsIndicator.UpdateSkillsValues();
        statsIndicator.LocalizeTexts();
        pageToGo = string.Empty;
        exiting = false;

        string itemToEnter = string.Empty;

        if (goToBallPageImmediate) itemToEnter = "balls";
        else if (goToSkillsPageImmediate) itemToEnter = "skills";
        else if (goToKitsPageImmediate) itemToEnter = "kits";

        // With no jump flag set, only the popup entry opens a panel; the normal entry just starts
        // the analytics session.
        if (string.IsNullOrEmpty(itemToEnter))
        {
            if (enterWithPopup) {
                ChangePanel();

                enterWithPopup = false;
            } else
            { 
                SoccerAnalyticsEvents.Instance.OnUICustomizationEnter("HubPage");
            }
        }
        else
        {
            // A jump flag skips the enter wait: input is enabled, panelToShow is overwritten with
            // the requested item and the panel opens at once.
            anim.Play("HubPagePopupEnter");
            checkIfEnterFinished = false;
            anim.SetBool("entering", false);
            panelToShow = itemToEnter;
            ChangePanel();

            goToBallPageImmediate = false;
            goToSkillsPageImmediate = false;
            goToKitsPageImmediate = false;
        }
    }

    /// <summary>
    /// Each badge's parent object is shown only when its count is above 0; for example, 3
    /// upgradable balls shows "3", and 0 hides the badge but still writes "0".
    /// </summary>
    void SetupBadge()
    {
        int ballCount = Manager<BallsManager>.Get().GetPossibleBallUpgradeCount();
        badgeBallsText.transform.parent.gameObject.SetActive(ballCount > 0);
        badgeBallsText.text = ballCount.ToString();

        int statsCount = Soccer.SkillsManager.Instance.GetPossibleStatUpgradeCount();
        badgeStatsText.transform.parent.gameObject.SetActive(statsCount > 0);
        badgeStatsText.text = statsCount.ToString();

        int itemsCount = Manager<UserPlayerPrefsHandler>.Get().GetNewItemsCount();
        badgeKitsText.transform.parent.gameObject.SetActive(itemsCount > 0);
        badgeKitsText.text = itemsCount.ToString();
    }

    /// <summary>
    /// Undoes the show: it clears NoEnterAnim, restores the logo, hides the footer, scene and both
    /// panels, and unsubscribes from the animation event.
    /// </summary>
    void Signal_OnHide(UIPage page)
    {
        NoEnterAnim = false;
        UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(true);
        ((FooterHandlerInterface)this).OnHide();
        UI3DManager.Get().HideScene(true);
        UIRoot.Instance.RemoveSkillsPanel();
        UIRoot.Instance.RemoveBallsPanel();
        anim.SetBool("entering", false);
        UI3DManager.Get().OnAnimationEnded -= UIHubPage_OnAnimationEnded;
    }

    /// <summary>
    /// Brings the hub back after a panel closes, unless a popup is on top; it enables input,
    /// restores the footer, currency bar and 3D scene, and plays the popup exit.
    /// </summary>
    public void EnableElementsAfterPanel()
    {
        if (UIManager.Instance.FrontPopup != null) return;

        checkIfEnterFinished = false;
        Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder, true);
        SoccerAnalyticsEvents.Instance.OnUICustomizationEnter("HubPage");
        ((FooterHandlerInterface)this).Setup();

        UI3DManager.Get().ShowScene("Hub", true, false);
        anim.Play("HubPagePopupExit");

        StartCoroutine(PrepareCanvas());
        SetupBadge();

        panelToShow = string.Empty;
    }

    public void PlayWithFriendsClick()
    {
        if (checkIfEnterFinished) return;
        if (goingToCustomizePanel) return;
        if (exiting) return;
        // Also ignored while the balls panel is still visible and running its exit.
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;

        GameAudioManager.Instance.PlaySound("click");

        // Only a session whose realm is FACEBOOK counts as logged in; any other realm is sent to
        // the invite login panel.
        bool isUserLoggedIn = PlayerData.Instance.loginData.realm == soccer.create_session.realm_enum.FACEBOOK;

        if (!isUserLoggedIn)
        {
            GameAudioManager.Instance.PlaySound("menu_click");
            UIRoot.Instance.ShowFacebookInviteLoginPanel();
        }
        else if (!SoccerFacebook.Instance.CheckPermission("user_friends"))
        {
            // The callback is empty, so granting the permission does not navigate; a later tap
            // passes this check and goes to the page.
            SoccerFacebook.Instance.RequestPermission(() => { }, "user_friends");
        }
        else
        {
            GoToPageInternal("PlayWithFriendsPage");
        }
    }

    public void Signal_OnCustomizeRelease()
    {
    }

    public void Signal_OnHomeRelease()
    {
        if (checkIfEnterFinished) return;
        if (goingToCustomizePanel) return;
        if (exiting) return;
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;
        if (!UIRoot.IsInputValid) return;

        // Equipped items are sent to the server before leaving for the main page.
        ServerConnection.Instance.SendEquippedItems();
        GameAudioManager.Instance.PlaySound("click");
        GoToPageInternal("MainPage");
    }

    public void Signal_OnShopRelease()
    {
        if (checkIfEnterFinished)
            return;
        if (goingToCustomizePanel)
            return;
        if (!UIRoot.InputsEnabled)
            return;
        if (!UIRoot.IsInputValid)
            return;
        if (exiting) return;
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;

        GameAudioManager.Instance.PlaySound("click");
        // The shop is pushed as a popup, so no page change is queued and the hub stays underneath.
        UIManager.Instance.PushPopup("ShopScrollerPage");
    }

    public void Signal_OnSkillsRelease()
    {
        if (checkIfEnterFinished) return;
        if (goingToCustomizePanel) return;
        if (!UIRoot.IsInputValid) return;
        if (exiting) return;
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;

        panelToShow = "skills";
        // No panel opens here; the popup animation and the scene's animation end then reach
        // ChangePanel through UIHubPage_OnAnimationEnded.
        UI3DManager.Get().HideScene();

        anim.Play("HubPagePopupEnter");
        GameAudioManager.Instance.PlaySound("click");
        goingToCustomizePanel = true;
    }

    public void Signal_OnBallsRelease()
    {
        if (checkIfEnterFinished) return;
        if (goingToCustomizePanel) return;
        if (!UIRoot.IsInputValid) return;
        if (exiting) return;
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;

        panelToShow = "balls";
        UI3DManager.Get().HideScene();
        
        anim.Play("HubPagePopupEnter");
        GameAudioManager.Instance.PlaySound("click");
        goingToCustomizePanel = true;
    }

    public void Signal_OnKitsRelease(CharacterFilterFlag wantedCharacter)
    {
        if (checkIfEnterFinished) return;
        if (goingToCustomizePanel) return;
        if (!UIRoot.IsInputValid) return;
        if (exiting) return;
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;

        // The character filter is applied to the customize page before the kits switch is queued.
        UIRoot.Instance.CustomizePage.SetupSelection(wantedCharacter);
        panelToShow = "kits";
        UI3DManager.Get().HideScene();

        anim.Play("HubPagePopupEnter");
        GameAudioManager.Instance.PlaySound("click");
        goingToCustomizePanel = true;
    }

    public void Signal_OnKitsRelease()
    {
        if (checkIfEnterFinished) return;
        if (goingToCustomizePanel) return;
        if (!UIRoot.IsInputValid) return;
        if (exiting) return;
        if (UIRoot.Instance.ballsPanel.activeInHierarchy && UIBallsPanel.exiting) return;

        panelToShow = "kits";
        UI3DManager.Get().HideScene();

        anim.Play("HubPagePopupEnter");
        GameAudioManager.Instance.PlaySound("click");
        goingToCustomizePanel = true;
    }
    

    /// <summary>
    /// Kits is a full page change through GoToPageInternal, while skills and balls are panels shown
    /// over the hub.
    /// </summary>
    void ChangePanel()
    {
        if (panelToShow == "skills")
        {
            UIRoot.Instance.ShowSkillsPanel();
        }
        else if (panelToShow == "balls")
        {
            // For example, itemToShowInPanel 5 sets showBallAtBeginning to 5, ShowBallsPanel(5)
            // runs, and both fields end at -1.
            if (itemToShowInPanel >= 0)
            {
                showBallAtBeginning = itemToShowInPanel;
                itemToShowInPanel = -1;
            }

            UIRoot.Instance.ShowBallsPanel(showBallAtBeginning);
            showBallAtBeginning = -1;
        }
        else if (panelToShow == "kits")
        {
            GoToPageInternal("CustomizePage");
        }
    }

    void UIHubPage_OnAnimationEnded(object sender, UI3DManagerBase.OnAnimationEndedEventArgs e)
    {
        // Other animation names are ignored, so only the end of the striker animation opens the
        // pending panel.
        if (e.animationName != "end_hub_striker") return;

        ChangePanel();
    }

    /// <summary>
    /// Waits one frame, then fades the hub light toward lightColor over about 0.4 seconds. The
    /// factor 1 - t/duration grows from near 0, and on the last pass t can fall below 0, giving a
    /// factor above 1. Color.Lerp clamps that to 1, so the loop ends exactly on lightColor.
    /// </summary>
    IEnumerator PrepareCanvas()
    {
        yield return null;

        // Finds the Image on the child named "light" under the first child of the background's hub
        // elements.
        var light = UIBackgroundController.Instance.hubElementsGO.transform.GetChild(0).Find("light").GetComponent<Image>();
        float duration = 0.4f;
        float t = duration;
        while(t > 0)
        {
            t -= Time.smoothDeltaTime;
            light.color = Color.Lerp(light.color, lightColor, 1.0f - (t / duration));
            yield return null;
        }
    }


    void Update()
    {
        // Watches for the end of the enter animation, which releases the button guard.
        if (checkIfEnterFinished && !exiting)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId)
            {
                if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f) checkIfEnterFinished = false;
            }
        }

        if (pageToGo != string.Empty)
        {
            // pageToGo is cleared before GoToPage, so the request runs only once, and
            // GoToPageInternal can accept a new request afterwards.
            string go = pageToGo;
            pageToGo = string.Empty;

            UIManager.Instance.GoToPage(go);
        }
    }

    void FooterHandlerInterface.Initialize()
    {
    }

    /// <summary>
    /// Does nothing without a FooterManager; otherwise the inspector button fields are replaced
    /// with the shared footer's buttons.
    /// </summary>
    void FooterHandlerInterface.Setup()
    {
        if (FooterManager.Instance)
        {
            FooterManager.Instance.Setup(gameObject, FooterBar.FooterStatus.customize);

            customizeButton = FooterManager.Instance.Footer.BtnCustomize;
            playWithFriendButton = FooterManager.Instance.Footer.BtnFriend;
            homeButton = FooterManager.Instance.Footer.BtnMain;
            shopButton = FooterManager.Instance.Footer.BtnShop;
        }
    }

    void FooterHandlerInterface.OnHide()
    {
        FooterManager.Instance.HideBar();
    }

    void FooterHandlerInterface.OnFriendClick(object sender, System.EventArgs e)
    {
        PlayWithFriendsClick();
    }

    void FooterHandlerInterface.OnCustomizeClick(object sender, System.EventArgs e)
    {
        Signal_OnCustomizeRelease();
    }

    void FooterHandlerInterface.OnHomeClick(object sender, System.EventArgs e)
    {
        Signal_OnHomeRelease();
    }

    void FooterHandlerInterface.OnShopClick(object sender, System.EventArgs e)
    {
        // The shop is marked as opened from the footer and the analytics event is sent before the
        // checks in Signal_OnShopRelease run.
        UIShopScrollerPage.shopOpenedFromFooter = true;
        SoccerAnalyticsEvents.Instance.OnFooterButtonSendingToShop();
        Signal_OnShopRelease();
    }
}
