using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Page that hands out the rewards of a passed prize stage: the cup, the reward cards and, for
/// VIP pass holders, the VIP rewards to collect.
/// </summary>
public class UISpecialEventCupRewardPage : MonoBehaviour
{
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

    public void TapCards()
    {
        throw new NotImplementedException();
    }

    public void OnEquipTokenShown(EquipToken token)
    {
        throw new NotImplementedException();
    }

    public void OnEquipItem(EquipToken token)
    {
        throw new NotImplementedException();
    }

    public void Signal_OnVipRewardCollect()
    {
        throw new NotImplementedException();
    }

    public void OnBackFromShop()
    {
        throw new NotImplementedException();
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
        if (!UIRoot.IsInputValid)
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
