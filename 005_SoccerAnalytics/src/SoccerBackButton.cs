/*
 * Routes the device back key to whichever UI layer is in front and lets the base BackButtonManager
 * handle input gating and the quit dialog. HandleBackKeyPressed tries targets in a fixed order: an
 * open newsfeed board, the waiting panel, the front panel or a popup stacked above it, the front
 * popup, and finally a per-page action chosen by the active page name. The remaining overrides tie
 * the base class to UIRoot.InputsEnabled, a shop-purchase wait, localized quit-dialog strings and
 * stopping SoccerGoliath on quit. The object survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine.UI;

public class SoccerBackButton : BackButtonManager
{

    #region private static members
    static Dictionary<string, int> Pages;
    #endregion

    #region public properties
    /// <summary>
    /// Casts the base class's shared instance to this type, so the cast throws if that instance is
    /// some other BackButtonManager subclass.
    /// </summary>
    public static SoccerBackButton Instance
    {
        get
        {
            return (SoccerBackButton)instance;
        }
    }
    #endregion

    #region Public methods
    public SoccerBackButton() {}

    /// <summary>
    /// Runs the base Awake first, then keeps this object alive across scene loads.
    /// </summary>
    private void Awake ()
    {
        base.Awake();
        DontDestroyOnLoad(this.gameObject);
    }
    #endregion

    #region SoccerBackButton implementation

    /// <summary>
    /// Each press is handled by the first matching target only; every branch ends the method, so
    /// one press never reaches two layers.
    /// </summary>
    protected override void HandleBackKeyPressed()
    {
        // An open newsfeed board takes priority over everything, even when UIManager or UIRoot is
        // missing.
        if(SoccerNewsfeed.Instance != null && SoccerNewsfeed.Instance.IsShowingNewsfeed)
        {
            SoccerNewsfeed.Instance.DismissBoard();
            return;
        }

        if(UIManager.Instance == null)
        {
            return;
        }

        UIPopup frontPopup = UIManager.Instance.FrontPopup;
        // Uses Unity's object-to-bool test, so a destroyed popup also gives an empty name.
        string popup = frontPopup ? frontPopup.name : string.Empty;
        string page = UIManager.Instance.ActivePageName;
        string panel = string.Empty;
        UIPanel frontPanel = null;

        if (UIRoot.Instance == null)
            return;

        if(UIRoot.Instance.IsPanelActive())
        {
            frontPanel = UIRoot.Instance.GetFrontPanel(true);
            if(frontPanel != null)
            {
                panel = frontPanel.name;
            }
        }

        // The waiting panel takes priority over panels, popups and pages while it is active.
        if(UIRoot.Instance.waitingPanelGo.activeSelf)
        {
            UIRoot.Instance.waitingPanelGo.GetComponent<UIWaitingPanel>().OnBackButton();
        }
        else if(!string.IsNullOrEmpty(panel) && null != frontPanel)
        {
            // When a popup and a panel are both open, the one with the higher sibling index is
            // drawn later and so on top. For example, popup index 5 and panel index 3 send the
            // message to the popup.
            if(null != UIManager.Instance.FrontPopup && UIManager.Instance.FrontPopup.transform.GetSiblingIndex() > frontPanel.transform.GetSiblingIndex())
            {
                // DontRequireReceiver lets the press pass silently if the target has no
                // OnBackButtonAction method.
                frontPopup.SendMessage("OnBackButtonAction", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                frontPanel.SendMessage("OnBackButtonAction", SendMessageOptions.DontRequireReceiver);
            }
        }
        // If something popup or page should be closed
        else if(!string.IsNullOrEmpty(popup))
        {
            frontPopup.SendMessage("OnBackButtonAction", SendMessageOptions.DontRequireReceiver);
        }
        else if (!string.IsNullOrEmpty(page))
        {
            // Page names are matched exactly and case-sensitively; a page not listed here ignores
            // the back key.
            switch (page)
            {
                case "IngamePage":
                    UIIngamePage ui = UIManager.Instance.ActivePage.GetComponent<UIIngamePage>();
                    // Forwards a pause release only while the page's pause button is active.
                    if (ui.isPauseButtonActive())
                        ui.gameObject.SendMessage("Signal_BtPauseRelease");
                    break;
                case "TutorialInGamePage":
                    UITutorialIngamePage uiTut = UIManager.Instance.ActivePage.GetComponent<UITutorialIngamePage>();
                    if (uiTut != null)
                    {
                        QuitGame();
                    }
                    break;
                case "MatchMakingPage":
                    UIMatchMakingPage ui1 = UIManager.Instance.ActivePage.GetComponent<UIMatchMakingPage>();
                    if (ui1.backButton.IsActive())
                        UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "wcBufferRewardPage":
                    UIWCBufferRewardPage uiWBufferReward = UIManager.Instance.ActivePage.GetComponent<UIWCBufferRewardPage>();
                    if (uiWBufferReward != null)
                        UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "Career3DPage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "OpenBagPage":
                    UIOpenBagPage ui2 = UIManager.Instance.ActivePage.GetComponent<UIOpenBagPage>();
                    if (UIRoot.Instance.waitingPanelGo.activeSelf)
                        return;

                    // These checks run in sequence on one press, and each queries the page again,
                    // so a state changed by an earlier step is seen by the later ones.
                    if (ui2.isBagOpened() && ui2.isBagCardsReady() && !ui2.isBagCardOpen())
                        ui2.TapCards();

                    if (!ui2.isBagOpened() && ui2.tfOpenBag.IsActive())
                    {
                        // Does not send OpenBag while layer 0 of the bag animator is in the
                        // ZipOpenAnim state.
                        if (!ui2.BagAnim.GetCurrentAnimatorStateInfo(0).IsName("ZipOpenAnim"))
                            UIManager.Instance.ActivePage.gameObject.SendMessage("OpenBag");
                    }

                    if (ui2.isBagOpened() && ui2.isBagCardOpen() && ui2.backButton.IsActive())
                        UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "TiersPage":
                    UITiersPage ui3 = UIManager.Instance.ActivePage.GetComponent<UITiersPage>();
                    // An open tiers info view is closed first; only a press with no info view
                    // showing leaves the page.
                    if (ui3.ActualTiersInfoIsActive())
                    {
                        ui3.GetActualTiers().Signal_OnCloseInfoPressed();
                    }
                    else
                    {
                        UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    }
                    break;
                case "ChallengeTiersPage":
                    UIChallengeTiersPage uiCT = UIManager.Instance.ActivePage.GetComponent<UIChallengeTiersPage>();
                    if (uiCT.ActualTiersInfoIsActive())
                    {
                        uiCT.GetActualTiers().Signal_OnCloseInfoPressed();
                    }
                    else
                    {
                        UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    }
                    break;
                case "CustomizePage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "RewardPage":
                    UIRewardPage uiReward = UIManager.Instance.ActivePage.gameObject.GetComponent<UIRewardPage>();
                    // Without a UIRewardPage component on the page, the back key opens the quit
                    // flow instead.
                    if (uiReward != null)
                    {
                        uiReward.Signal_OnBackReleaseNew();
                    }
                    else
                    {
                        QuitGame();
                    }
                    break;
                case "MainPage":
                    // On the main page, quitting needs both enabled inputs and a finished
                    // page-enter animation, so early presses do nothing.
                    if (UIRoot.InputsEnabled)
                    {
                        UIMainPage mpg = UIManager.Instance.ActivePage.GetComponent<UIMainPage>();
                        if (mpg.IsPageEnterAnimDone())
                        {
                            QuitGame();
                        }
                    }
                    break;
                // Both page names leave through the home signal rather than the back signal.
                case "PlayWithFriendsPage": //Share Goal
                case "HubPage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnHomeRelease");
                    break;
                case "SpecialEventProgressPage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
				case "wcEndedPage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "WCLProgressPage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "wcEnterPage":
                    UIManager.Instance.ActivePage.gameObject.SendMessage("Signal_OnBackRelease");
                    break;
                case "SpecialEventCupRewardPage":
                    UISpecialEventCupRewardPage uiSEC = UIManager.Instance.ActivePage.GetComponent<UISpecialEventCupRewardPage>();

                    // Works through staged steps: reveal the cards, then collect the VIP reward,
                    // then leave. Each step's condition is read again after the previous step
                    // runs.
                    if (uiSEC.CardsArrived() && !uiSEC.ShownAllCards())
                    {
                        uiSEC.TapCards();
                    }

                    if (uiSEC.CardsArrived() && uiSEC.ShownAllCards() && !uiSEC.HasCollectedVipReward())
                    {
                        uiSEC.Signal_OnVipRewardCollect();
                    }

                    if (uiSEC.CardsArrived() && uiSEC.ShownAllCards() && uiSEC.HasCollectedVipReward())
                    {
                        uiSEC.Signal_OnBackRelease();
                    }
                    break;
                case "LoginPage":
                    QuitGame();
                    break;
            }
        }
    }

    /// <summary>
    /// The base class sees inputs as disabled exactly when UIRoot.InputsEnabled is false.
    /// </summary>
    protected override bool InputAreDisabled()
    {
        return !UIRoot.InputsEnabled;
    }

    /// <summary>
    /// Returns false while a shop-deal purchase awaits its response or when UIManager is missing,
    /// and true otherwise; the base class decides what that value means.
    /// </summary>
    protected override bool ShouldSkipUpdate()
    {
        if(OnShopDealPurchaseRequest.IsWaitingForResponse)
            return false;

        if(UIManager.Instance == null)
            return false;

        return true;
    }

    /// <summary>
    /// Writes the inverse into UIRoot.InputsEnabled, the same global flag that InputAreDisabled
    /// reads.
    /// </summary>
    protected override void SetInputDisabled(bool isDisabled)
    {
        UIRoot.InputsEnabled = !isDisabled;
    }

    protected override string GetQuitConfirmText()
    {
        return LocalizationManager.Instance.GetLocaleString("feedback_backbutton_quit_confirm");
    }

    protected override string GetQuitNoText()
    {
        return LocalizationManager.Instance.GetLocaleString("menu_no");
    }

    protected override string GetQuitYesText()
    {
        return LocalizationManager.Instance.GetLocaleString("menu_yes");
    }

    /// <summary>
    /// Stops SoccerGoliath once the player confirms quitting.
    /// </summary>
    protected override void OnQuitChosen()
    {
        SoccerGoliath.Instance.GoliathStop();
    }
    #endregion

    #region private static methods
    /// <summary>
    /// Calls compile in only when UNITY_EDITOR or MIT_DEBUG is defined; the body is empty.
    /// </summary>
    [Conditional("UNITY_EDITOR")] [Conditional("MIT_DEBUG")]
    private static void Log(string logStr)
    {
    }
    #endregion
}
