/*
 * Shows the progressive video-ad reward as a shop tile. SetupStatus reads the prize list and
 * daily-completion state from SoccerVideoAds, picks the prize to display with its icon and amount,
 * and switches between the collect button and a sold-out panel. A tap requests an ad, and
 * OnRewardReceived then either runs a currency collect animation or sends the won bag items to the
 * open-bag page. Update polls the ad cooldown every frame to drive the timer, reopen the tile or
 * play a waiting animation. OnDisable uses the coroutine handles to stop and reset any running
 * animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///	Shop item to show the waiting Dollar time
/// </summary>
public class UIShopFreeReward : UIShopPurchaseItem
{
    [SerializeField] private Text tfName;          // Text field for Dollar title
    [SerializeField] private Text tfValue;         // Amount of Dollar to earn
    [SerializeField] private Text tfBtLabel;
    /// <summary>
    /// Update uses this panel's active state to choose between counting down and polling for a
    /// ready reward.
    /// </summary>
    [SerializeField] private GameObject soldOutPanel;
    [SerializeField] private Text tfComebackIn;
    [SerializeField] private Text tfTimer;         // Time remaining to earn a new Dollar
    [SerializeField] private GameObject singleIconGO;
    [SerializeField] private Image singleIconImg;
    [SerializeField] private GameObject doubleIconGO;
    [SerializeField] private Image doubleIconImg;
    [SerializeField] private Animation soldOutPanelAnim;
    [SerializeField] private AnimationClip exitAnimClip;
    [SerializeField] private ParticleSystem collectFxParticleSystem;
    [SerializeField] private Animation anim;
    [SerializeField] private CanvasGroup waitingCanvasGroup;
    [SerializeField] private GameObject waitingGO;
    [SerializeField] private GameObject buttonGo;
    [SerializeField] private Text collectedText;
    [SerializeField] private ParticleSystem starParticle;
    /// <summary>
    /// These colors are applied to tfValue: enabledColor while prizes remain for the day, and
    /// disabledColor once the daily set is completed.
    /// </summary>
    [SerializeField] private Color enabledColor = Color.white;
    [SerializeField] private Color disabledColor = Color.white;

    /// <summary>
    /// This is the prize currently displayed, chosen in SetupStatus. OnRewardReceived and
    /// CollectCoroutine read its type and quantity to decide what to grant.
    /// </summary>
    private soccer.prize_item myPrizeItem;
    /// <summary>
    /// The flag is set only in SetupStatus. While it is false, Update skips all timer and cooldown
    /// handling.
    /// </summary>
    private bool hasData = false;                  // Flag to know if we have loaded data
    
    /// <summary>
    /// These are the handles of running coroutines. Each one is set back to null when its coroutine
    /// ends, so Update and OnRewardReceived can tell whether it is still running, and OnDisable
    /// stops whichever are still set.
    /// </summary>
    private Coroutine enterAnimCoroutine;
    private Coroutine waitingAnimCoroutine;
    private Coroutine collectAnimCoroutine;

    /// <summary>
    /// Cached in Awake from the anim object, and used by GetReadyForAnimation and
    /// AssertNoAnimation.
    /// </summary>
    private RectTransform animRectTransform;

    /// <summary>
    /// Initial configuration of the free reward item
    /// </summary>
    /// <param name="purchase">Product with the offer info</param>
    public override void Setup(ProductData purchase)
    {
        // The labels come from localization keys and the rest of the display comes from
        // SetupStatus, so the product passed in does not change what is shown.
        tfName.text = LocalizationManager.Instance.GetLocaleString("video_ads_progressive_title");
        tfBtLabel.text = LocalizationManager.Instance.GetLocaleString("video_ads_progressive_btn_title");

        // Hides any waiting overlay left over from an earlier WaitingAnimation before the status
        // is rebuilt.
        if (waitingGO.activeSelf)
        {
            waitingGO.SetActive(false);
        }

        SetupStatus();
    }


    public void SetupStatus()
    {
        // Clears the ad-request guard, so the button accepts a tap again after every refresh.
        waiting = false;

        // This is true once every progressive prize for the day has been collected. The tile then
        // shows the sold-out panel with a come-back label and a greyed amount.
        bool maxForDay = SoccerVideoAds.Instance.GetVideoAdsConfig().progressivePrizeConfig.IsCompleted();

        if (maxForDay)
        {
            OnShowSoldOutPanel();
            tfValue.color = disabledColor;
            tfComebackIn.text = LocalizationManager.Instance.GetLocaleString("freecash_collect_in");
        }
        else
        {
            ShowCollectedFeedback(false);
            tfValue.color = enabledColor;
        }

        soccer.video_progressive progressive = SoccerVideoAds.Instance.ProgressiveVideoAdsCurrent;

        // Without an available ad or a non-empty prize list there is nothing to display. hasData
        // is cleared so Update stops polling, and the sold-out panel shows not-available texts.
        // Because this check runs after the completion check, these labels override the come-back
        // label.
        if (!SoccerVideoAds.Instance.ShouldShowVideoButtonForProgressiveRewards || progressive == null || progressive.prize_list == null || progressive.prize_list.Count == 0)
        {
            hasData = false;
            OnShowSoldOutPanel();
            tfComebackIn.text = LocalizationManager.Instance.GetLocaleString("not_available");
            tfTimer.text = LocalizationManager.Instance.GetLocaleString("return_later");
            return;
        }

        hasData = true;

        // Counts repeated prize types, starting at 0 for the first occurrence. For example, types
        // [coins, cash, coins] give coins 1 and cash 0. The icon index for currency prizes is
        // taken from these counts.
        var prizeTypeCounter = new Dictionary<string, int>();
        for (int i = 0; i < progressive.prize_list.Count; i++)
        {
            if (!prizeTypeCounter.ContainsKey(progressive.prize_list[i].type))
                prizeTypeCounter.Add(progressive.prize_list[i].type, 0);
            else
                prizeTypeCounter[progressive.prize_list[i].type] = prizeTypeCounter[progressive.prize_list[i].type] + 1;
        }

        // En funcion del que tengamos podremos mostrar un icono y cantativo u otro
        int tempIndex = progressive.prize_index - 1;
        // prize_index is treated as 1-based, so a prize_index of 3 shows prize_list[2]. Once the
        // day is completed, the first prize is shown instead.
        if (maxForDay)
        {
            tempIndex = 0;
        }
        myPrizeItem = progressive.prize_list[tempIndex];
        
        
        // Cash uses the hard-currency icon at count + 1, clamped to the list. With a cash count of
        // 0 and three icons it picks icon 1; with a single icon it picks icon 0.
        if (myPrizeItem.type.Equals("cash"))
        {
            singleIconGO.SetActive(false);
            doubleIconGO.SetActive(true);
            doubleIconImg.sprite = Manager<UIData>.Get().hardCurrencyIcons[Math.Min(Math.Max(prizeTypeCounter[myPrizeItem.type] + 1, 0), Manager<UIData>.Get().hardCurrencyIcons.Count - 1)];
            tfValue.text = myPrizeItem.quantity.ToString();
        }
        else if (myPrizeItem.type.Equals("coins"))
        {
            singleIconGO.SetActive(false);
            doubleIconGO.SetActive(true);

            // For coins, the first prize in the list uses icon 0. Later coin prizes use the
            // clamped repeat count, so a coins count of 1 picks icon 1 when at least two icons
            // exist.
            if (tempIndex == 0)
            {
                doubleIconImg.sprite = Manager<UIData>.Get().softCurrencyIcons[0];
            }
            else
            {
                doubleIconImg.sprite = Manager<UIData>.Get().softCurrencyIcons[Math.Min(Math.Max(prizeTypeCounter[myPrizeItem.type], 0), Manager<UIData>.Get().softCurrencyIcons.Count - 1)];
            }
            tfValue.text = myPrizeItem.quantity.ToString();
        }
        else
        {
            singleIconGO.SetActive(false);
            doubleIconGO.SetActive(true);

            // Any other type is shown as a timed bag. The type string is searched for premium
            // first, then vip, and otherwise counts as common. The amount gets an x prefix, so a
            // quantity of 2 shows x2.
            if (myPrizeItem.type.Contains("premium"))
            {
                doubleIconImg.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.timedPremium);
            }
            else if (myPrizeItem.type.Contains("vip"))
            {
                doubleIconImg.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.timedVip);
            }
            else
            {
                doubleIconImg.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.timedCommon);
            }

            tfValue.text = "x" + myPrizeItem.quantity.ToString();
        }
    }


    /// <summary>
    /// Shows either the collected label or the button, never both. An unassigned object is simply
    /// left alone.
    /// </summary>
    private void ShowCollectedFeedback(bool value)
    {
        if (collectedText != null)
            collectedText.gameObject.SetActive(value);

        if (buttonGo != null)
            buttonGo.gameObject.SetActive(!value);
    }

    /// <summary>
    /// Switches the tile to its finished look: sold-out panel on, star effect stopped and hidden,
    /// and the collected label in place of the button.
    /// </summary>
    void OnShowSoldOutPanel()
    {
        SetActiveSoldOutPanel(true);
        StopStarParticle();
        ShowCollectedFeedback(true);
    }


    void SetActiveSoldOutPanel(bool status)
    {
        if (soldOutPanel == null || soldOutPanel.activeSelf == status)
            return;

        soldOutPanel.SetActive(status);
    }

    void StopStarParticle()
    {
        if (starParticle == null)
            return;

        // Stop alone lets already emitted particles live on screen, so Clear removes them before
        // the object is hidden.
        if (starParticle.isPlaying)
        {
            starParticle.Stop();
            starParticle.Clear();
        }

        if (starParticle.gameObject.activeSelf)
        {
            starParticle.gameObject.SetActive(false);
        }
    }

    #region SIGNALS

    /// <summary>
    /// Signal triggered when pressed the get free buttton
    /// </summary>
    public void Signal_OnGetRelease()
    {
        GameAudioManager.Instance.PlaySound("click");

        // waiting stays true from the ad request until OnRewardReceived or the next SetupStatus,
        // so repeated taps do not send extra requests. The click sound above still plays on an
        // ignored tap.
        if (waiting)
            return;

        waiting = true;
        // Blocks the cooldown reset while the ad is pending. The flag is set back to true after a
        // currency collect, when bag items are handed out, or from Update.
        SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = false;
        SoccerAnalyticsEvents.Instance.OnVideoAdsProgressiveAction();
        SoccerVideoAds.Instance.RequestVideoAds("progressiveReward", null);
    }

    /// <summary>
    /// Set by Signal_OnGetRelease and cleared when a reward arrives or the status is refreshed.
    /// </summary>
    bool waiting = false;
    /// <summary>
    /// Counts consecutive waiting animations started while the cooldown reads zero; see Update.
    /// </summary>
    int count;
    public void OnRewardReceived()
    {
        GameAudioManager.Instance.PlaySound("menu_button_collect");
        waiting = false;

        if (collectFxParticleSystem != null)
        {
            collectFxParticleSystem.Play();
        }

        // These are the items granted for a bag prize; only the bag branch uses them.
        List<soccer.item_won> cards = SoccerVideoAds.Instance.ProgressiveVideoAdsCurrent.given_items;

        if (myPrizeItem.type.Equals("cash") || myPrizeItem.type.Equals("coins"))
        {
            // A collect already in progress is not restarted, so a repeated reward callback does
            // not start a second collect.
            if (collectAnimCoroutine == null)
                collectAnimCoroutine = StartCoroutine(CollectCoroutine());

            // The profile refresh and interface update are requested right away, while the
            // currency itself is added later inside CollectCoroutine.
            GameManager.CheckUserInfoUpdateDataDelayed();
            UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            // A bag prize needs at least one granted item. With none, nothing is shown and the
            // cooldown reset flag keeps the value it was given when the ad was requested.
            if (!myPrizeItem.type.Equals("cash") && !myPrizeItem.type.Equals("coins") && cards != null && cards.Count > 0)
            {
                SpinAndWinBagReward reward = new SpinAndWinBagReward();
                reward.products = new List<BagsProduct>();

                SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = true;
                // Each granted item becomes a BagsProduct and is added to the player's inventory
                // before the open-bag page shows it.
                foreach (soccer.item_won card in SoccerVideoAds.Instance.ProgressiveVideoAdsCurrent.given_items)
                {
                    BagsProduct temp = new BagsProduct();
                    temp.id = card.items_id;
                    temp.quantity = card.quantity;
                    temp.duplicateId = card.duplicate_id;
                    temp.setproductTypeById();
                    PlayerData.Instance.UpdateProduct(temp.id.ToString(),
                        soccer.user_info_update.type_enum.edit_inventory, temp.quantity);
                    reward.products.Add(temp);
                }

                reward.IsTimed = true;

                // Uses the same substring order as SetupStatus, so the opened bag's category
                // matches the icon that was shown.
                if (myPrizeItem.type.Contains("premium"))
                {
                    UIShopPopup.SelectedBagCategory = BagData.BagCategory.timedPremium;
                    reward.bagCategory = BagData.BagCategory.timedPremium;
                }
                else if (myPrizeItem.type.Contains("vip"))
                {
                    UIShopPopup.SelectedBagCategory = BagData.BagCategory.timedVip;
                    reward.bagCategory = BagData.BagCategory.timedVip;
                }
                else
                {
                    UIShopPopup.SelectedBagCategory = BagData.BagCategory.timedCommon;
                    reward.bagCategory = BagData.BagCategory.timedCommon;
                }

                // These static fields set up the open-bag page before navigation: single-bag mode,
                // the active page's name in prevPage, and the reward to reveal.
                UIOpenBagPage.FromVideoAds = true;
                UIFreeCashPopup.FromShop = true;
                UIOpenBagPage.SetOpenSingleBagMode();
                UIOpenBagPage.prevPage = UIManager.Instance.ActivePage.name;
                UIOpenBagPage.LastVideoAdsBagReward = reward;
                UIRoot.Instance.ShopScrollerPage.GoToPageFromSection("OpenBagPage");
            }
        }
    }
    #endregion

    /// <summary>
    /// Sets an entrance animation to the item
    /// </summary>
    /// <param name="delay">Delay to anim start</param>
    public override void AnimateEntrance(float delay)
    {
        StartCoroutine(EntranceCoroutine(delay));
    }

    /// <summary>
    /// Puts the object in position for an entrance animation
    /// </summary>
    public override void GetReadyForAnimation()
    {
        // Relies on Awake having cached animRectTransform. Zero scale collapses the tile ahead of
        // AnimateEntrance.
        animRectTransform.localScale = Vector3.zero;
    }

    /// <summary>
    /// Moves the object to a position with result of a animation complete
    /// </summary>
    public override void AssertNoAnimation()
    {
        // Sets the final pose directly when no entrance animation is played.
        animRectTransform.localScale = Vector3.one;
        animRectTransform.localRotation = Quaternion.Euler(Vector3.zero);
    }

    void Awake()
    {
        animRectTransform = anim.GetComponent<RectTransform>();
    }

    void Update()
    {
        if (hasData)
        {
            // This is the cooldown in seconds until the next ad reward; SecondsToTimeString
            // formats it for the sold-out timer.
            int timerDelta = SoccerVideoAds.Instance.ProgressiveVideoAdsCooldown;

            if (soldOutPanel.activeSelf)
            {
                if (timerDelta > 0)
                {
                    tfTimer.text = UIRoot.SecondsToTimeString(timerDelta);
                }
                else
                {
                    // When the countdown reaches zero, the status is rebuilt and the sold-out
                    // panel plays its exit clip, giving the tile back to the collect button.
                    SetupStatus();

                    enterAnimCoroutine = StartCoroutine(FreeRewardsReadyAnimation());
                }
            }
            else
            {
                // With the button shown and the cooldown at zero, a waiting animation re-checks
                // the status. Each start adds one to count, and the fifth in a row sets the reset
                // flag instead of animating and restarts the count. Any positive cooldown resets
                // the count.
                if (timerDelta == 0 && waitingAnimCoroutine == null)
                {
                    count++;

                    if (count >= 5)
                    {
                        SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = true; //Reset cooldown
                        count = 0;
                    }
                    else
                    {
                        waitingGO.SetActive(true);
                        waitingAnimCoroutine = StartCoroutine(WaitingAnimation());
                    }
                }

                if (timerDelta > 0)
                    count = 0;
            }
        }
    }

    /// <summary>
    /// Corutine of collect prize animation
    /// </summary>
    /// <returns></returns>
    IEnumerator CollectCoroutine()
    {
        // Input stays off until the collect finishes; OnDisable turns it back on if the coroutine
        // is cut short.
        UIRoot.InputsEnabled = false;

        if (myPrizeItem.type.Equals("cash"))
        {
            PlayerData.Instance.AddHardCurrency(myPrizeItem.quantity);
            // Feedback icons are capped while the full quantity goes to the balance. For example,
            // a quantity of 10 spawns 4 cash icons, or 6 coin icons.
            UICoinsFeedback.Instance.SpawnCash(Math.Min(myPrizeItem.quantity, 4), collectFxParticleSystem.transform.position, 0.1f);
            yield return new WaitForSeconds(0.5f);
        }
        else
        {
            PlayerData.Instance.AddSoftCurrency(myPrizeItem.quantity);
            UICoinsFeedback.Instance.SpawnCoins(Math.Min(myPrizeItem.quantity, 6), collectFxParticleSystem.transform.position, 0.1f);
            yield return new WaitForSeconds(0.8f);
        }

        // If prizes remain, the free cash popup opens; otherwise the tile switches to sold out and
        // plays its panel animation.
        if (!SoccerVideoAds.Instance.GetVideoAdsConfig().progressivePrizeConfig.IsCompleted())
        {
            UIRoot.Instance.ShowFreeCashPopup(true);
        }
        else
        {
            OnShowSoldOutPanel();
            soldOutPanelAnim.Play();
        }

        SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = true;
        yield return new WaitForSeconds(0.5f);

        // Refreshing after the delay picks up the next prize. The handle is then cleared so
        // another collect can start.
        SetupStatus();

        UIRoot.InputsEnabled = true;
        collectAnimCoroutine = null;
    }

    /// <summary>
    /// Corutine of turn into collec off and collect button on
    /// </summary>
    /// <returns></returns>
    IEnumerator FreeRewardsReadyAnimation()
    {
        // Waiting for the clip's length lets the exit animation finish before the panel is turned
        // off, which also stops Update's countdown.
        soldOutPanelAnim.Play(exitAnimClip.name);
        yield return new WaitForSeconds(exitAnimClip.length);
        SetActiveSoldOutPanel(false);

        enterAnimCoroutine = null;
    }

    /// <summary>
    /// Corutine of waiting to claim animation 
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitingAnimation()
    {
        // Fades the overlay in over 0.2 s with a quadratic ease, holds it for 0.2 s, rebuilds the
        // status while it is fully visible, then fades out over 0.1 s. After each loop the alpha
        // is set to the end value, because the last frame's t can stop short of the duration.
        waitingCanvasGroup.alpha = 0;
        float t = 0.0f;

        while (t <= 0.2f)
        {
            waitingCanvasGroup.alpha = DALTETEC.Math.DALTETECEasing.EaseInQuad(t, 0.0f, 1.0f, 0.2f);
            t += Time.deltaTime;
            yield return null;
        }

        waitingCanvasGroup.alpha = 1.0f;
        yield return new WaitForSeconds(0.2f);

        SetupStatus();

        t = 0.0f;

        while (t <= 0.1f)
        {
            // A start of 1 and a change of -1 take the alpha from 1 down to 0.
            waitingCanvasGroup.alpha = DALTETEC.Math.DALTETECEasing.EaseInQuad(t, 1.0f, -1.0f, 0.1f);
            t += Time.deltaTime;
            yield return null;
        }

        waitingCanvasGroup.alpha = 0.0f;
        waitingGO.SetActive(false);

        waitingAnimCoroutine = null;
    }


    /// <summary>
    /// Anim entrance coroutine
    /// </summary>
    /// <param name="delay">Delay to start anim</param>
    /// <returns></returns>
    IEnumerator EntranceCoroutine(float delay)
    {
        // The clip plays only if anim is assigned, after the delay passed to AnimateEntrance.
        yield return new WaitForSeconds(delay);
        if (anim != null)
        {
            GameAudioManager.Instance.PlaySound("dd_cards");
            anim.Play("DailyDeals@Enter");
        }
    }

    void OnDisable()
    {
        // Clearing each handle keeps the null checks in Update and OnRewardReceived working when
        // the tile is shown again.
        if (enterAnimCoroutine != null)
        {
            StopCoroutine(enterAnimCoroutine);
            enterAnimCoroutine = null;
        }

        // A collect cut short would leave input disabled and the tile half-updated, so both are
        // restored here.
        if (collectAnimCoroutine != null)
        {
            StopCoroutine(collectAnimCoroutine);
            collectAnimCoroutine = null;
            UIRoot.InputsEnabled = true;
            SetupStatus();
        }

        if (waitingAnimCoroutine != null)
        {
            StopCoroutine(waitingAnimCoroutine);
            waitingAnimCoroutine = null;
            // Hides the waiting overlay in case its fade was stopped partway.
            waitingCanvasGroup.alpha = 0;
        }
    }
}
