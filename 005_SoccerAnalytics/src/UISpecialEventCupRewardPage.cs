using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Page that hands out the rewards of a passed prize stage: the cup, the reward cards and, for
/// VIP pass holders, the VIP rewards to collect.
/// </summary>
public class UISpecialEventCupRewardPage : MonoBehaviour
{
    public Text tfTitle;
    public Text tfCup;
    public Text tfRewards;
    public Text tfVipReward;
    public GameObject vipCollectBt;
    public EquipToken equipTokenPrefab;
    public Transform[] cardContainers = new Transform[0];

    private List<BagsProduct> cupReward;
    private SpecialEventCup cup;
    private bool shouldReceiveCup;
    private List<SpecialEventReward> rewards;
    private List<soccer.user_info_update> vipReward;

    private List<EquipToken> equipTokens = new List<EquipToken>();
    private bool cardsArrived;
    private int shownCards;
    private bool hasCollectedVipReward;

    public List<EquipToken> EquipTokens
    {
        get { return equipTokens; }
    }

    /// <summary>
    /// Called before the page opens. Without VIP rewards there is nothing left to collect.
    /// </summary>
    public void SetData(List<BagsProduct> cupReward, SpecialEventCup cup, bool shouldReceiveCup, List<SpecialEventReward> rewards, List<soccer.user_info_update> vipReward)
    {
        this.cupReward = cupReward;
        this.cup = cup;
        this.shouldReceiveCup = shouldReceiveCup;
        this.rewards = rewards;
        this.vipReward = vipReward;

        equipTokens.Clear();
        cardsArrived = false;
        shownCards = 0;
        hasCollectedVipReward = (vipReward == null || vipReward.Count == 0);
    }

    /// <summary>
    /// The cup won, when the stage still gives it, and the stage's rewards, one card each.
    /// </summary>
    private void OnShow(UIPage page)
    {
        LocalizationManager localization = LocalizationManager.Instance;
        tfTitle.text = localization.GetLocaleString("special_event_cup_reward_title");
        tfCup.text = shouldReceiveCup && cup != SpecialEventCup.None ? localization.GetLocaleString("special_event_cup_" + cup.ToString().ToLower()) : string.Empty;

        List<string> rewardTexts = new List<string>();
        for (int i = 0; rewards != null && i < rewards.Count; i++)
        {
            rewardTexts.Add(localization.GetLocaleString(rewards[i].infoTextId).Replace("$", rewards[i].quantity.ToString()));
        }
        tfRewards.text = string.Join("\n", rewardTexts.ToArray());

        ClearCards();
        List<BagsProduct> products = cupReward != null ? cupReward : new List<BagsProduct>();
        for (int i = 0; i < products.Count && i < cardContainers.Length; i++)
        {
            EquipToken token = Instantiate(equipTokenPrefab, transform);
            token.name = "Card" + i;
            token.transform.position = cardContainers[i].position;
            // The card keeps the product it stands for before it is set up as its kind.
            token.InitEquip(null, products[i]);
            if (products[i].type == BagsProduct.BagsProductType.softCurr || products[i].type == BagsProduct.BagsProductType.hardCurr)
            {
                PlayerData.CurrencyPrize prize = new PlayerData.CurrencyPrize();
                prize.quantity = products[i].quantity;
                prize.isHardCurrency = products[i].type == BagsProduct.BagsProductType.hardCurr;
                token.InitCurrency(prize);
            }
            else
            {
                token.InitEquip(Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(products[i].id), products[i]);
            }
            token.InitPos(cardContainers[i], i, Vector3.up);
            token.showed = true;
            equipTokens.Add(token);
        }
        cardsArrived = true;

        vipCollectBt.SetActive(!hasCollectedVipReward);
        tfVipReward.text = hasCollectedVipReward ? string.Empty : localization.GetLocaleString("vip_bonus_label");
        GameAudioManager.Instance.PlaySound("menu_cards_out");
    }

    /// <summary>
    /// The balance holds back a card's coins or cash until it turns: a card whose turn never began
    /// gives them as the page is left.
    /// </summary>
    private void OnHide(UIPage page)
    {
        foreach (EquipToken token in equipTokens)
        {
            if (token != null && token.currency != null && token.tapCount < 2)
            {
                if (token.currency.isHardCurrency)
                {
                    PlayerData.Instance.AddHardCurrency(token.currency.quantity);
                }
                else
                {
                    PlayerData.Instance.AddSoftCurrency(token.currency.quantity);
                }
            }
        }
        ClearCards();
    }

    private void ClearCards()
    {
        foreach (EquipToken token in equipTokens)
        {
            if (token != null)
            {
                Destroy(token.gameObject);
            }
        }
        equipTokens.Clear();
        shownCards = 0;
    }

    public bool CardsArrived()
    {
        return cardsArrived;
    }

    public bool ShownAllCards()
    {
        return cardsArrived && shownCards >= equipTokens.Count;
    }

    public bool HasCollectedVipReward()
    {
        return hasCollectedVipReward;
    }

    /// <summary>
    /// Turns every card still closed.
    /// </summary>
    public void TapCards()
    {
        if (!cardsArrived)
        {
            return;
        }

        foreach (EquipToken token in equipTokens)
        {
            if (!token.IsShow)
            {
                token.OnTokenClick();
            }
        }
    }

    public void OnEquipTokenShown(EquipToken token)
    {
        shownCards++;
        if (ShownAllCards())
        {
            UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// A customization item won is put on in the slot that fits it best.
    /// </summary>
    public void OnEquipItem(EquipToken token)
    {
        soccer.PlayerCustomizationDataManager customization = Manager<soccer.PlayerCustomizationDataManager>.Get();
        int slot = customization.GetBestFitActiveSlotForCharacter(token.item.availableForCharacters);
        if (slot >= 0 && customization.Equip(slot, token.item.id))
        {
            ServerConnection.Instance.SendEquippedItems();
        }
    }

    /// <summary>
    /// The VIP rewards the server already granted are added to the player's products.
    /// </summary>
    public void Signal_OnVipRewardCollect()
    {
        if (hasCollectedVipReward || !UIRoot.IsInputValid)
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("menu_button_collect");
        foreach (soccer.user_info_update update in vipReward)
        {
            int amount = update.type == soccer.user_info_update.type_enum.SPECIAL ? update.delta_amount : update.final_amount;
            PlayerData.Instance.UpdateProduct(update.product_id.ToString(), update.type, amount);
        }
        hasCollectedVipReward = true;
        vipCollectBt.SetActive(false);
        tfVipReward.text = string.Empty;
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The shop opened over the page closed: the currency bar follows the page again.
    /// </summary>
    public void OnBackFromShop()
    {
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        UIRoot.InputsEnabled = true;
    }

    public void EnableCurrencyBar(CostData.CurrencyType costType)
    {
        Manager<CurrencyBarManager>.Get().EnableLerpingForType(costType == CostData.CurrencyType.HardCurrency);
    }

    /// <summary>
    /// Goes back to the event's progress page, or to the main page when the event has none.
    /// </summary>
    public void Signal_OnBackRelease()
    {
        // A card that is turning gives its coins at the end of its turn.
        if (!UIRoot.IsInputValid || equipTokens.Exists(token => token.tapCount == 2 && !token.IsShow))
            return;

        GameAudioManager.Instance.PlaySound("click");

        ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
        string pageName = activeEvent != null ? Manager<CustomViewManager>.Get().GetSpecialEventProgressPageName(activeEvent.thisEvent.customEventTag) : null;

        if (string.IsNullOrEmpty(pageName))
        {
            pageName = "MainPage";
        }

        UIManager.Instance.GoToPage(pageName);
        GameManager.Instance.OnChangingToPage(pageName, false);
    }
}
