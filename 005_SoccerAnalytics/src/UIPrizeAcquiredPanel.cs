/*
 * Shows a prize popup for soft currency, hard currency or one of three bag kinds, pays currency
 * prizes into the player's wallet, and closes itself through its animator. The static Setup stores
 * the prize in static fields before any panel instance reads them, and OnShow builds the icon,
 * text and buttons from those fields. Collect and Open Now hide the buttons and start a delayed
 * coroutine that sets exiting and clears the animator's "entering" flag. Update then waits for the
 * watched animator state, runs the extra callback once and asks UIRoot to remove the panel. The
 * static OnForcedRemove pays a currency prize that was never collected, using updateWallet so the
 * same Setup is not paid again.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DALTETEC.Core;


public class UIPrizeAcquiredPanel : MonoBehaviour
{
    public enum PrizeEnum
    {
        Coins,
        Bucks,
        Bag_Common,
        Bag_Premium,
        Bag_Vip
    }

    public Text tfPurchaseCompleted;
    public Text tfAward;
    public Text tfPurchase;
    public Button btContinue;
    public Text tfContinue;
    public Button btOpenNow;
    public Text tfOpenNowLabel;
    public Button btContinueSmall;
    public Text tfSmallContinueButtonLabel;
    public Animator anim;
    public Image bgSquaredImage;
    public Image iconProduct;
    public GameObject raysRoot;
    public ParticleSystem itemParticles;
    public Color squaredBgColor;
    public Color itemSquaredBgColor;
    public GameObject collectFxPlaceholder;
    public ParticleSystem collectFxPrefab;

    private bool exiting;
    /// <summary>
    /// Update compares the current state's full path hash against this value, and only while
    /// exiting, to decide when to remove the panel.
    /// </summary>
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
    /// <summary>
    /// These prize fields are static, so Setup can fill them before the panel exists and OnShow,
    /// the button handlers and OnForcedRemove all read the same values.
    /// </summary>
    private static string title;
    private static string descr;
    private static int amount;
    private static string prizeId;
    private static PrizeEnum prizeEnum;
    private static bool isHardCurrency;
    private static int productIdx;
    private static bool isSoftOrHardCurrency;
    /// <summary>
    /// Set by Setup and cleared once a currency prize is credited, so OnForcedRemove does not pay
    /// that prize a second time.
    /// </summary>
    private static bool updateWallet;

    private ParticleSystem collectFxParticleSystem;
    private Action extracallback;

    /// <summary>
    /// Cleared right after the career reward is reported, so each Setup reports it at most once.
    /// </summary>
    private static bool isCareerReward = false;

    /// <summary>
    /// Matching is exact and case-sensitive, and a null or unknown id falls back to Coins. For
    /// example, "gold" gives Bucks, but "Gold" gives Coins.
    /// </summary>
    public static PrizeEnum PrizeEnumFromString(string _prizeId)
    {
        if (_prizeId != null)
        {
            if (_prizeId.Equals("cash"))
            {
                return PrizeEnum.Coins;
            }
            else if (_prizeId.Equals("gold"))
            {
                return PrizeEnum.Bucks;
            }

            else if (_prizeId.Equals("bag_common"))
            {
                return PrizeEnum.Bag_Common;
            }

            else if (_prizeId.Equals("bag_premium"))
            {
                return PrizeEnum.Bag_Premium;
            }

            else if (_prizeId.Equals("bag_vip"))
            {
                return PrizeEnum.Bag_Vip;
            }
        }

        return PrizeEnum.Coins;
    }

    /// <summary>
    /// Must run before the panel's OnShow, which reads these statics. A second call overwrites the
    /// first prize and re-arms updateWallet.
    /// </summary>
    public static void Setup(string _title, string _descr, string _prizeId, int _amount, bool _isCareerReward = false)
    {
        title = _title;
        descr = _descr;
        prizeId = _prizeId;
        amount = _amount;
        prizeEnum = PrizeEnumFromString(_prizeId);

        isCareerReward = _isCareerReward;

        updateWallet = true;
    }
    public void OnShow()
    {
        tfPurchaseCompleted.text = title;
        tfAward.text = descr;

        // Removes the currency icon instantiated by an earlier show so icons don't pile up. Only
        // the first child is destroyed.
        if (iconProduct.transform.childCount > 0)
        {
            DestroyImmediate(iconProduct.transform.GetChild(0).gameObject);
        }

        if (prizeEnum == PrizeEnum.Coins || prizeEnum == PrizeEnum.Bucks)
        {
            itemParticles.gameObject.SetActive(false);
            raysRoot.SetActive(true);
            bgSquaredImage.color = squaredBgColor;
            // For a Coins prize of amount 1500 this is the group-separated 1500, a space, then the
            // localized "menu_coins" string. Bucks uses "menu_cash".
            tfPurchase.text = StringUtils.FormatGroupSeparator(amount) + " " + (prizeEnum == PrizeEnum.Coins ? LocalizationManager.Instance.GetLocaleString("menu_coins") : LocalizationManager.Instance.GetLocaleString("menu_cash"));
            iconProduct.enabled = false;
            // The Image itself is disabled, and the entry at index 3 of the hard or soft currency
            // icon prefab list is instantiated as its child.
            var iconInst = Instantiate(prizeEnum == PrizeEnum.Bucks ? Manager<UIData>.Get().hardCurrencyIconGos[3] : Manager<UIData>.Get().softCurrencyIconGos[3]);
            iconInst.transform.SetParent(iconProduct.transform);
            // Position and scale are reset after parenting so the icon sits centred on iconProduct
            // at its own size.
            iconInst.transform.localPosition = Vector3.zero;
            iconInst.transform.localScale = Vector3.one;
        }

        else
        {
            if (prizeEnum == PrizeEnum.Bag_Common)
            {
                iconProduct.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.common);
            }

            else if (prizeEnum == PrizeEnum.Bag_Premium)
            {
                iconProduct.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.premium);
            }

            else if (prizeEnum == PrizeEnum.Bag_Vip)
            {
                iconProduct.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.vip);
            }

            tfPurchase.text = "X " + StringUtils.FormatGroupSeparator(amount);
            itemParticles.gameObject.SetActive(true);
            raysRoot.SetActive(false);
            bgSquaredImage.color = itemSquaredBgColor;
            iconProduct.enabled = true;

        }

        // Sizes the Image to its current sprite's pixel rect. For currency prizes that is whatever
        // sprite the Image already held, since none is assigned above.
        iconProduct.GetComponent<RectTransform>().sizeDelta = new Vector2(iconProduct.sprite.rect.width, iconProduct.sprite.rect.height);
        btContinue.gameObject.SetActive(true);
        tfOpenNowLabel.text = LocalizationManager.Instance.GetLocaleString("timed_bag_opennow");
        tfContinue.text = LocalizationManager.Instance.GetLocaleString("menu_collect");
        tfSmallContinueButtonLabel.text = LocalizationManager.Instance.GetLocaleString("menu_collect");

        // Bag prizes get the small Collect button plus Open Now, and currency prizes get only the
        // large Collect button.
        bool wasReward = prizeEnum == PrizeEnum.Bag_Common || prizeEnum == PrizeEnum.Bag_Premium || prizeEnum == PrizeEnum.Bag_Vip;
        btContinue.gameObject.SetActive(!wasReward);
        btContinueSmall.gameObject.SetActive(wasReward);
        btOpenNow.gameObject.SetActive(wasReward);
        GameAudioManager.Instance.PlaySound("menu_panel", false);
        GameAudioManager.Instance.PlaySound("menu_congratulation_panel", false);
        // Restarting the popup animation and clearing exiting makes a reused panel respond to its
        // buttons again.
        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        exiting = false;
    }

    /// <summary>
    /// Tells the career manager that the popup has closed.
    /// </summary>
    public void OnHide()
    {
        Manager<Career3DManager>.Get().OnLinkPrizePopupClosed();
    }

    /// <summary>
    /// The back button behaves exactly like Collect.
    /// </summary>
    protected void OnBackButtonAction()
    {        
        Signal_OnContinueRelease();
    }

    /// <summary>
    /// Only currency prizes are credited here, and only while updateWallet is still set. The
    /// interface broadcast and the shop's buyingObject reset run in every case.
    /// </summary>
    public static void OnForcedRemove()
    {
        if (updateWallet)
        {
            if (prizeEnum == PrizeEnum.Coins || prizeEnum == PrizeEnum.Bucks)
            {
                if (prizeEnum == PrizeEnum.Bucks)
                {
                    if (isCareerReward)
                    {
                        PlayerData.Instance.OnCareerClientRewardCollected(true, amount);
                        isCareerReward = false;
                    }

                    PlayerData.Instance.AddHardCurrency(amount);
                }
                else
                {
                    if (isCareerReward)
                    {
                        PlayerData.Instance.OnCareerClientRewardCollected(false, amount);
                        isCareerReward = false;
                    }

                    PlayerData.Instance.AddSoftCurrency(amount);
                }

                updateWallet = false;
                GameManager.CheckUserInfoUpdateDataDelayed();
            }
        }

        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        UIShopPopup.buyingObject = false;
    }
    public void Signal_OnContinueRelease()
    {
        // StartCoroutine runs ClosePopupInternalDelayed up to its first yield at once, so exiting
        // is already true and repeated taps are ignored.
        if (exiting)
            return;

        GameAudioManager.Instance.PlaySound("menu_button_collect", false);

        // Instantiate and play collect fx
        if (collectFxParticleSystem == null)
        {
            // The collect effect is instantiated once, under the placeholder, and reused on later
            // collects.
            collectFxParticleSystem = Instantiate(collectFxPrefab);
            collectFxParticleSystem.transform.SetParent(collectFxPlaceholder.transform);
            collectFxParticleSystem.transform.localPosition = Vector3.zero;
            collectFxParticleSystem.transform.localRotation = Quaternion.identity;
        }

        collectFxParticleSystem.Play();

        btContinue.gameObject.SetActive(false);
        btContinueSmall.gameObject.SetActive(false);
        btOpenNow.gameObject.SetActive(false);
        // The 1.4 second delay leaves time for the collect effect and the flying coin feedback
        // before the close animation starts.
        StartCoroutine(ClosePopupInternalDelayed(1.4f));

        if (prizeEnum == PrizeEnum.Coins || prizeEnum == PrizeEnum.Bucks)
        {
            // Currency bar updates are switched on before the wallet changes so the bar shows the
            // new balance.
            Manager<CurrencyBarManager>.Get().SetUpdateInterfaceEnabled(true);
            if (prizeEnum == PrizeEnum.Bucks)
            {
                if (isCareerReward)
                {
                    PlayerData.Instance.OnCareerClientRewardCollected(true, amount);
                    isCareerReward = false;
                }

                PlayerData.Instance.AddHardCurrency(amount);
            }
            else
            {
                if (isCareerReward)
                {
                    PlayerData.Instance.OnCareerClientRewardCollected(false, amount);
                    isCareerReward = false;
                }

                PlayerData.Instance.AddSoftCurrency(amount);
            }

            // Clearing this stops a later OnForcedRemove from crediting the same prize again.
            updateWallet = false;
            GameManager.CheckUserInfoUpdateDataDelayed();

            if (prizeEnum == PrizeEnum.Bucks)
            {
                // Spawns 6 cash or coin sprites from the prize icon's position, passing 0.1f as
                // the last argument.
                UICoinsFeedback.Instance.SpawnCash(6, iconProduct.transform.position, 0.1f);
            }

            else if (prizeEnum == PrizeEnum.Coins)
            {
                UICoinsFeedback.Instance.SpawnCoins(6, iconProduct.transform.position, 0.1f);
            }

            UICoinsFeedback.Instance.CollectedColor(iconProduct);
        }

        
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        UIShopPopup.buyingObject = false;
    }

    public void Signal_OnOpenNowRelease()
    {
        if (exiting)
            return;

        GameAudioManager.Instance.PlaySound("menu_button_collect", false);

        btContinue.gameObject.SetActive(false);
        btContinueSmall.gameObject.SetActive(false);
        btOpenNow.gameObject.SetActive(false);
        
        // The popup closes after only 0.1 seconds because the bag page is opened straight away
        // below.
        StartCoroutine(ClosePopupInternalDelayed(0.1f));
        
        // A currency prize matches none of these branches, so SelectedBagCategory keeps its
        // previous value; Open Now is hidden for such prizes anyway.
        if (prizeEnum == PrizeEnum.Bag_Common)
        {
            UIShopPopup.SelectedBagCategory = BagData.BagCategory.common;
        }

        else if (prizeEnum == PrizeEnum.Bag_Premium)
        {
            UIShopPopup.SelectedBagCategory = BagData.BagCategory.premium;
        }

        else if (prizeEnum == PrizeEnum.Bag_Vip)
        {
            UIShopPopup.SelectedBagCategory = BagData.BagCategory.vip;
        }

        // The bag page is flagged as being in the career and set to single-bag mode before
        // navigating to it.
        UIOpenBagPage.isInCareer = true;
        UIOpenBagPage.SetOpenSingleBagMode();
        UIManager.Instance.GoToPage("OpenBagPage");
        
    }

    /// <summary>
    /// Sets exiting before waiting, which blocks the buttons during the delay. Update starts
    /// checking for removal from that point on.
    /// </summary>
    private IEnumerator ClosePopupInternalDelayed(float delay)
    {
        exiting = true;
        yield return new WaitForSeconds(delay);
        anim.SetBool("entering", false);
    }

    /// <summary>
    /// Starts the close animation at once, with no delay, and does nothing if closing has already
    /// started.
    /// </summary>
    private void ClosePopupInternal()
    {
        if (exiting)
            return;

        exiting = true;
        anim.SetBool("entering", false);

    }

    private void Update()
    {
        if (exiting)
        {
            // Layer 0 is checked. The extra callback runs before the removal request so it fires
            // while the panel still exists.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                if (extracallback != null)
                {
                    extracallback();
                    extracallback = null;
                }

                UIRoot.Instance.RemovePrizeAcquiredPanel();
            }
        }
    }

    /// <summary>
    /// Replaces any earlier callback. Update invokes it once on exit and then clears it.
    /// </summary>
    public void SetExtraCallback(Action callback)
    {
        extracallback = callback;
    }

}
