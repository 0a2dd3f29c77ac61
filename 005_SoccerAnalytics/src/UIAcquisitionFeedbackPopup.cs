/*
 * Shows a reward popup for a bought or granted item, bag or currency amount, credits the wallet
 * when the player collects, and then hands off to the bag-opening flow. One of the static Setup
 * overloads, optionally followed by SetCustomExtra, stores what to show in static fields. OnShow
 * reads those fields to fill texts, colors and the icon, then starts the enter animation.
 * Signal_OnContinueRelease plays collect effects, credits currency once and starts a timed close.
 * Update watches the animator to clear the entering flag and, after exit, removes the popup and
 * routes to the bag page or the lucky shot manager.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DALTETEC.Core;

public class UIAcquisitionFeedbackPopup : MonoBehaviour
{
    public Text tfPurchaseCompleted;
    public Text tfAward;
    public Text tfPurchase;
    public Button continueBtn;
    public Text tfContinue;
    public Animator anim;
    public Image bgSquaredImage;
    public Image iconProduct;
    public GameObject raysRoot;
    public ParticleSystem itemParticles;
    public Color squaredBgColor;
    public Color itemSquaredBgColor;
    public Color innerBgColor;
    public Color strokeBgColor;
    public Color amountTextColor;
    public Sprite btContinueSprite;
    public GameObject collectFxPlaceholder;
    public ParticleSystem collectFxPrefab;
    public Image bgTop;
    public Image bgInner;
    public Image stroke;
    public Image btContinue;
    
    /// <summary>
    /// exiting and entering gate input: Signal_OnContinueRelease ignores presses while either is
    /// set, and Update uses them to decide which animator state to wait for.
    /// </summary>
    private bool exiting;
    private bool entering;
    /// <summary>
    /// Hashes of full state paths, compared against fullPathHash in Update; the exit check looks
    /// for the PopupStart state, which the animator reaches after entering is turned off.
    /// </summary>
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
    private static int pageEnterId = Animator.StringToHash("Base Layer.PopupEnter");
    /// <summary>
    /// Shared static state written by Setup and SetCustomExtra and read by OnShow, the collect
    /// handler and Update; because it is static, a later Setup call overwrites what an open popup
    /// will show or credit.
    /// </summary>
    private static bool isBag = false;
    private static BagData.BagCategory? currentBagCategory = null;
    private static Sprite customSprite = null;
    private static string customAmount = null;
    private static string title;
    private static string descr;
    private static int amount;
    private static bool isHardCurrency;
    private static int productIdx;
    private static bool isSoftOrHardCurrency;
    private static bool updateWallet;
    private static bool forLuckyShot = false;
    
    /// <summary>
    /// Collect effect instance, created on the first press and reused afterwards.
    /// </summary>
    private ParticleSystem collectFxParticleSystem;
    /// <summary>
    /// One-shot callback run when the exit animation reaches PopupStart, then cleared.
    /// </summary>
    private Action extracallback;
    
    /// <summary>
    /// Item or bag variant: marks the popup as non-currency, clears any custom sprite and amount,
    /// and leaves amount and forLuckyShot as they were. updateWallet is set true, but crediting
    /// also needs isSoftOrHardCurrency, so nothing is credited for this variant.
    /// </summary>
    public static void Setup(string _title, string _descr, int _productIdx, bool _isBag = false)
    {
        isBag = _isBag;
        currentBagCategory = null;
        UIAcquisitionFeedbackPopup.isSoftOrHardCurrency = false;
        UIAcquisitionFeedbackPopup.isHardCurrency = false;
        UIAcquisitionFeedbackPopup.title = _title;
        UIAcquisitionFeedbackPopup.descr = _descr;
        UIAcquisitionFeedbackPopup.updateWallet = true;
        UIAcquisitionFeedbackPopup.productIdx = _productIdx;

        UIAcquisitionFeedbackPopup.customSprite = null;
        UIAcquisitionFeedbackPopup.customAmount = null;
    }
    
    /// <summary>
    /// Currency variant: _isGold picks hard over soft currency, _amount is what gets credited, and
    /// _updateWallet false shows the reward without adding it to the wallet.
    /// </summary>
    public static void Setup(string _title, string _descr, int _amount, bool _isGold, int _productIdx, bool _updateWallet, bool _forLuckyShot = false)
    {
        UIAcquisitionFeedbackPopup.customSprite = null;
        UIAcquisitionFeedbackPopup.customAmount = null;
        UIAcquisitionFeedbackPopup.forLuckyShot = _forLuckyShot;
        isBag = false;
        currentBagCategory = null;
        UIAcquisitionFeedbackPopup.isSoftOrHardCurrency = true;
        UIAcquisitionFeedbackPopup.title = _title;
        UIAcquisitionFeedbackPopup.descr = _descr;
        UIAcquisitionFeedbackPopup.amount = _amount;
        UIAcquisitionFeedbackPopup.isHardCurrency = _isGold;
        UIAcquisitionFeedbackPopup.productIdx = _productIdx;
        UIAcquisitionFeedbackPopup.updateWallet = _updateWallet;
    }
    
    public void OnShow()
    {
        // Resets colors and the button sprite to the inspector values, undoing any earlier
        // SetCustomColors call.
        tfPurchaseCompleted.text = title;
        tfAward.text = descr;
        bgTop.color = innerBgColor;
        bgInner.color = innerBgColor;
        stroke.color = strokeBgColor;
        tfPurchase.color = amountTextColor;
        btContinue.sprite = btContinueSprite;

        // Clean not used icon placeholders
        if (iconProduct.transform.childCount > 0)
        {
            // DestroyImmediate removes the old icon at once, so the icon instantiated below
            // becomes child 0 within this same frame, which Signal_OnContinueRelease relies on
            // when it reads GetChild(0); only the first child is removed.
            DestroyImmediate(iconProduct.transform.GetChild(0).gameObject);
        }

        if (isSoftOrHardCurrency)
        {
            itemParticles.gameObject.SetActive(false);
            raysRoot.SetActive(true);
            bgSquaredImage.color = squaredBgColor;
            // The amount text is the grouped number followed by the localized cash or coins label.
            tfPurchase.text = StringUtils.FormatGroupSeparator(amount) + " " + (isHardCurrency ? LocalizationManager.Instance.GetLocaleString("menu_cash") : LocalizationManager.Instance.GetLocaleString("menu_coins"));

            // The Image itself is hidden; the currency icon is a prefab instance parented under it
            // instead.
            iconProduct.enabled = false;
            
            GameObject icon = null;
            if (forLuckyShot)
            {
                // Lucky shot prizes index the icon lists from the end: hard currency shifts
                // productIdx down by one, soft currency by two, the result is clamped at zero and
                // then mirrored. With 6 hard icons and productIdx 3, j goes to 2, then 6 - 2 - 1 =
                // 3; a soft productIdx of 1 clamps to 0 and picks the last icon.
                int j = productIdx;
                if (isHardCurrency)
                {
                    j -= 1;
                    if (j < 0)
                        j = 0;
                    j = UIData.Get().hardCurrencyIconGos.Count - j - 1;
                }
                else
                {
                    j -= 2;
                    if (j < 0)
                        j = 0;
                    j = UIData.Get().softCurrencyIconGos.Count - j - 1;
                }

                icon = GameObject.Instantiate(isHardCurrency ? UIData.Get().hardCurrencyIconGos[j] : UIData.Get().softCurrencyIconGos[j]);
            }
            else
                icon = GameObject.Instantiate(isHardCurrency ? UIData.Get().hardCurrencyIconGos[productIdx] : UIData.Get().softCurrencyIconGos[productIdx]);
            
            // Zero position and unit scale center the instance in the icon slot whatever the
            // prefab's own transform is.
            icon.transform.SetParent(iconProduct.transform);
            icon.transform.localPosition = Vector3.zero;
            icon.transform.localScale = Vector3.one;
        }
        else
        {
            if (isBag)
            {
                // The category comes from the bag or timed bag config for productIdx and is kept
                // in the static field for SetOpenBagPageMode and ShowOpenBagPage.
                currentBagCategory = ParseBag();

                Sprite sp = UIData.Get().GetBagSprite(currentBagCategory.Value);
                // Bags always show a count of one; if no sprite is found, the previous sprite
                // stays.
                tfPurchase.text = "x1";

                if (sp != null)
                {
                    iconProduct.sprite = sp;
                }
            }
            else
            {
                // The custom sprite and amount apply only when SetCustomExtra supplied them;
                // otherwise the previous sprite and amount text remain.
                if (customSprite != null)
                    iconProduct.sprite = customSprite;
                    
                if (!string.IsNullOrEmpty(customAmount))
                    tfPurchase.text = customAmount;
            }
            
            itemParticles.gameObject.SetActive(true);
            raysRoot.SetActive(false);
            bgSquaredImage.color = itemSquaredBgColor;
            iconProduct.enabled = true;
        }

        iconProduct.color = Color.white;
        // Sizes the icon to the pixel size of whatever sprite it now holds; in the currency branch
        // that is the sprite left from the prefab setup or an earlier show.
        iconProduct.GetComponent<RectTransform>().sizeDelta = new Vector2(iconProduct.sprite.rect.width, iconProduct.sprite.rect.height);
        tfContinue.text = LocalizationManager.Instance.GetLocaleString("menu_collect");
        continueBtn.gameObject.SetActive(true);

        GameAudioManager.Instance.PlaySound("menu_congratulation_panel", false);
        GameAudioManager.Instance.PlaySound("menu_panel", 0.5f);

        // Restarting at PopupStart with entering true drives the enter transition; Update clears
        // the entering flag once PopupEnter is nearly done.
        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        
        exiting = false;
        entering = true;
    }

    /// <summary>
    /// Looks up productIdx first as a regular bag, then as a timed bag, and falls back to common
    /// when neither exists.
    /// </summary>
    private BagData.BagCategory ParseBag()
    {
        BagData bag = ConfigurationManager.Instance.GetBagInfo(productIdx);
        if (bag != null)
        {
            return bag.category;
        }

        TimedBagData timedBag = ConfigurationManager.Instance.GetTimedBagInfo(productIdx);
        if (timedBag != null)
        {
            return timedBag.Category;
        }

        return BagData.BagCategory.common;
    }
    
    /// <summary>
    /// Overrides the colors OnShow applies, so it has effect only when called after OnShow.
    /// </summary>
    public void SetCustomColors(Color bgColor, Color innerBgColor, Color strokeColor, Color amountTextColor, Sprite btSprite)
    {
        this.bgSquaredImage.color = bgColor;
        this.bgTop.color = innerBgColor;
        this.bgInner.color = innerBgColor;
        this.stroke.color = strokeColor;
        this.tfPurchase.color = amountTextColor;
        this.btContinue.sprite = btSprite;
    }

    protected void  OnBackButtonAction()
    {
        Signal_OnContinueRelease();
    }

    /// <summary>
    /// Credits the stored currency if the popup is removed before collect did it; clearing
    /// updateWallet means the amount is credited at most once across this method and
    /// Signal_OnContinueRelease.
    /// </summary>
    private void OnForcedRemove()
    {
        if (updateWallet && isSoftOrHardCurrency)
        {
            if (isHardCurrency)
                PlayerData.Instance.AddHardCurrency(amount);
            else
                PlayerData.Instance.AddSoftCurrency(amount);

            updateWallet = false;
            GameManager.CheckUserInfoUpdateDataDelayed();
        }
    }
    
    public void Signal_OnContinueRelease()
    {
        // Ignores presses during the enter animation and after a close has begun, so repeated taps
        // cannot credit twice.
        if (exiting || entering)
            return;

        GameAudioManager.Instance.PlaySound("menu_button_collect", false);

        bool isFreeCoinsReward = false;

        if (SoccerAnalyticsEvents.Instance != null)
        {
            // A free coins reward is recognized by comparing the title with the localized free
            // coins title, excluding lucky shot prizes; it reports analytics and shortens the
            // close delay.
            if (title == LocalizationManager.Instance.GetLocaleString("freecoins_reward_title") && !forLuckyShot)
            {
                SoccerAnalyticsEvents.Instance.OnUIFreeCoinsCollectClick(amount);
                isFreeCoinsReward = true;
            }
        }

        if (collectFxParticleSystem == null)
        {
            collectFxParticleSystem = GameObject.Instantiate(collectFxPrefab);
            collectFxParticleSystem.transform.SetParent(collectFxPlaceholder.transform);
            collectFxParticleSystem.transform.localPosition = Vector3.zero;
            collectFxParticleSystem.transform.localRotation = Quaternion.identity;
        }
        collectFxParticleSystem.Play();

        continueBtn.gameObject.SetActive(false);

        // Seconds before the exit animation starts, leaving time for the collect effects: 1.4
        // normally, 1.3 for free coins.
        float delay = 1.4f;
        if (isFreeCoinsReward)
        {
            delay = 1.3f;
        }

        // The coroutine sets exiting immediately, so further presses are ignored even before the
        // delay ends.
        StartCoroutine(ClosePopupInternalDelayed(delay));

        if (isSoftOrHardCurrency && !isHardCurrency)
        {
            // Reads the icon that OnShow instantiated as child 0.
            Image buttonIcon = iconProduct.transform.GetChild(0).GetComponentInChildren<Image>();
            UICoinsFeedback.Instance.CollectedColor(buttonIcon);

            //Calculate the total of coins based on the amount
            if (buttonIcon != null && buttonIcon.sprite.name.Contains("coins"))
            {
                // The count is the third underscore-separated part of the sprite name, so a sprite
                // named like x_coins_5 spawns 5 + 2 = 7 coins; a part that is not a number makes
                // int.Parse throw.
                string[] nameSplit = buttonIcon.sprite.name.Split('_');
                int coinCount = int.Parse(nameSplit[2]);

                //Plus extra coins to buy for free
                UICoinsFeedback.Instance.SpawnCoins(coinCount + 2, iconProduct.transform.position, 0.1f);
            }
        }
        else if (isHardCurrency)
        {
            Image buttonIcon = iconProduct.transform.GetChild(0).GetComponentInChildren<Image>();
            UICoinsFeedback.Instance.CollectedColor(buttonIcon);

            if (buttonIcon != null && buttonIcon.sprite.name.Contains("cash"))
            {
                // Cash follows the same naming rule: a name like x_cash_3 spawns 3 bills, with
                // nothing extra added.
                string[] nameSplit = buttonIcon.sprite.name.Split('_');
                int cashCount = int.Parse(nameSplit[2]);

                UICoinsFeedback.Instance.SpawnCash(cashCount, iconProduct.transform.position, 0.1f);
            }
        }

        // Credits the wallet and clears updateWallet so OnForcedRemove will not add the amount
        // again, then schedules the user info refresh.
        if (updateWallet && isSoftOrHardCurrency)
        {
            if (isHardCurrency)
                PlayerData.Instance.AddHardCurrency(amount);
            else
                PlayerData.Instance.AddSoftCurrency(amount);

            updateWallet = false;
            GameManager.CheckUserInfoUpdateDataDelayed();
        }

        // Lets every listener refresh its displayed values after the credit; DontRequireReceiver
        // avoids errors on objects that lack the method.
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        
        // Clears the shop's static buying flag.
        UIShopPopup.buyingObject = false;
    }

    /// <summary>
    /// exiting is set before the wait so the press guard holds during the delay; turning entering
    /// off on the animator afterwards starts the exit transition.
    /// </summary>
    private IEnumerator ClosePopupInternalDelayed(float delay)
    {
        exiting = true;

        yield return new WaitForSeconds(delay);

        anim.SetBool("entering", false);
    }

    private void ClosePopupInternal()
    {
        if (exiting)
            return;

        exiting = true;

        anim.SetBool("entering", false);
    }
    
    /// <summary>
    /// Prepares the bag page to open the single bought bag, only for the common, premium or vip
    /// categories, using the same-as-current-bag flow with skipping disabled.
    /// </summary>
    private void SetOpenBagPageMode()
    {
        if (!currentBagCategory.HasValue || !isBag)
            return;

        if (currentBagCategory.Value != BagData.BagCategory.common &&
            currentBagCategory.Value != BagData.BagCategory.premium &&
            currentBagCategory.Value != BagData.BagCategory.vip)
            return;

        int openingFlow = (int)OpenBagSetupData.OpeningFlowCriteria.SameOfCurrentBag;
        
        bool userCanSkipOpeningFase = false;
        List<BagData.BagCategory> bagList = new List<BagData.BagCategory>();
        bagList.Add(currentBagCategory.Value);

        UIOpenBagPage.SetOpenMultipleBagMode(new OpenBagSetupData((OpenBagSetupData.OpeningFlowCriteria) openingFlow, userCanSkipOpeningFase, bagList));
    }

    /// <summary>
    /// Shows the bag result through the shop scroller when it is visible, or otherwise by
    /// navigating to OpenBagPage; arriving from WCLProgressPage is flagged on UIOpenBagPage first.
    /// </summary>
    private void ShowOpenBagPage()
    {
        if (!isBag || !currentBagCategory.HasValue)
            return;

        if (UIManager.Instance.ActivePageName == "WCLProgressPage")
        {
            UIOpenBagPage.FromCupRewardPage = true;
        }

        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.ShopScrollerPage.OnBagBought();
        }
        else
        {
            GameManager.Instance.OnChangingToPage("OpenBagPage", false);
            UIManager.Instance.GoToPage("OpenBagPage");
        }
    }

    private void Update()
    {
        // After a close starts, waits until the animator is back in PopupStart, meaning the exit
        // transition has finished, then runs the extra callback, removes the popup and prepares
        // the bag page.
        if (exiting)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                if (extracallback != null)
                {
                    extracallback();
                    extracallback = null;
                }
                
                UIRoot.Instance.RemoveAcquisitionFeedback();
                SetOpenBagPageMode();
                
                // During a lucky shot challenge the prizes go to the lucky shot manager instead of
                // the bag page. ParseBag is re-run here because OnShow sets currentBagCategory
                // only for bags, and it yields common for anything not found in the bag configs.
                if (LuckyShotManager.Get().ChallengeOnGoing)
                {
                    BagData.BagCategory category = ParseBag();
                    currentBagCategory = category;
                    LuckyShotManager.Get().OnPrizesCollected(isBag, category);
                }
                else
                {
                    ShowOpenBagPage();
                }
            }
        }
        else if (entering)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId)
            {
                // Input unlocks once the PopupEnter state is over 99% played.
                if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.99)
                {
                    entering = false;
                }
            }
        }
    }

    /// <summary>
    /// Replaces any earlier callback, so only the latest one runs.
    /// </summary>
    public void SetExtraCallback(Action callback)
    {
        extracallback = callback;
    }

    /// <summary>
    /// Stores a sprite and amount text for non-bag items; both Setup overloads clear them, so call
    /// this after Setup and before OnShow.
    /// </summary>
    public void SetCustomExtra(string amountDesc, Sprite sp)
    {
        customSprite = sp;
        customAmount = amountDesc;
    }
}
