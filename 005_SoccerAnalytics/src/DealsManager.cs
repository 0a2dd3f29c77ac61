using System.Collections.Generic;
using UnityEngine;
using soccer;

/// <summary>
/// The deals of the old shop: a batch of cards on sale for a limited time, each with a price for
/// every purchase of it. The server's shop cards carry no product data in this protocol, so the
/// cards' product data stays empty.
/// </summary>
public class DealsManager : Manager<DealsManager>
{
    public interface IListener
    {
        void OnDealsChanged();
        void OnDealsAreEnding();
        void OnDealCardUpdated(int idx, ShopCard card);
    }

    public class ShopCard
    {
        public OtherProductData serverData = new OtherProductData();
        public int quantity;
        public int boughtInThisSession;

        public int GetQuantity()
        {
            return quantity;
        }

        /// <summary>
        /// Each purchase takes the next price of the list; beyond it the last price repeats.
        /// </summary>
        public int GetPrice()
        {
            if (serverData.priceList == null || serverData.priceList.Length == 0)
            {
                return 0;
            }
            return serverData.priceList[Mathf.Min(boughtInThisSession, serverData.priceList.Length - 1)];
        }

        public string GetCurrency()
        {
            if (serverData.currencyList == null || serverData.currencyList.Length == 0)
            {
                return string.Empty;
            }
            return serverData.currencyList[Mathf.Min(boughtInThisSession, serverData.currencyList.Length - 1)];
        }

        public bool GetCanBeBought()
        {
            return serverData.priceList != null && boughtInThisSession < serverData.priceList.Length;
        }
    }

    private List<ShopCard> cards;
    private List<IListener> allListeners = new List<IListener>();
    private float dealsEndsAtGameTime;
    private bool dealIsEndingSignalled;

    /// <summary>
    /// Replaces the whole batch; null leaves no cards.
    /// </summary>
    public void SetupDeals(shop_cards data)
    {
        cards = new List<ShopCard>();
        if (data != null)
        {
            dealsEndsAtGameTime = Time.realtimeSinceStartup + data.seconds_remaining;
            for (int i = 0; i < data.cards.Count; i++)
            {
                cards.Add(new ShopCard());
            }
        }
        dealIsEndingSignalled = false;

        for (int i = 0; i < allListeners.Count; i++)
        {
            allListeners[i].OnDealsChanged();
        }
    }

    public void Subscribe(IListener listener)
    {
        if (!allListeners.Contains(listener))
        {
            allListeners.Add(listener);
        }
    }

    public void Unsubscribe(IListener listener)
    {
        allListeners.Remove(listener);
    }

    public int GetThisDealNumberOfCards()
    {
        return cards != null ? cards.Count : 0;
    }

    public ShopCard GetThisDealCard(int idx)
    {
        if (cards != null && idx >= 0 && idx < cards.Count)
        {
            return cards[idx];
        }
        return null;
    }

    /// <summary>
    /// -1 before any batch is set up; negative as well once the batch has ended.
    /// </summary>
    public float GetThisDealRemainingTime()
    {
        if (cards == null)
        {
            return -1f;
        }
        return dealsEndsAtGameTime - Time.realtimeSinceStartup;
    }

    /// <summary>
    /// A purchase is a deal when its purchase id is the product id of one of the cards.
    /// </summary>
    public bool IsDealBought(purchase_product_result data)
    {
        return GetCardIndex(data.purchase_id) >= 0;
    }

    public void BoughtResult(purchase_product_result data)
    {
        int idx = GetCardIndex(data.purchase_id);
        if (idx < 0)
        {
            return;
        }
        cards[idx].boughtInThisSession++;
        NotifyCardUpdated(idx);
    }

    /// <summary>
    /// Listeners redraw the cards that sell this ball, after its level or cards changed.
    /// </summary>
    public void RequestCardUpdate(BallObj ball)
    {
        if (cards == null)
        {
            return;
        }
        for (int i = 0; i < cards.Count; i++)
        {
            if (cards[i].serverData.id == ball.ID)
            {
                NotifyCardUpdated(i);
            }
        }
    }

    private int GetCardIndex(string purchaseId)
    {
        if (cards == null)
        {
            return -1;
        }
        for (int i = 0; i < cards.Count; i++)
        {
            if (cards[i].serverData.id.ToString() == purchaseId)
            {
                return i;
            }
        }
        return -1;
    }

    private void NotifyCardUpdated(int idx)
    {
        for (int i = 0; i < allListeners.Count; i++)
        {
            allListeners[i].OnDealCardUpdated(idx, cards[idx]);
        }
    }

    /// <summary>
    /// Listeners hear once per batch that fewer than 5 seconds remain.
    /// </summary>
    void Update()
    {
        if (cards != null && !dealIsEndingSignalled && dealsEndsAtGameTime - Time.realtimeSinceStartup < 5f)
        {
            dealIsEndingSignalled = true;
            for (int i = 0; i < allListeners.Count; i++)
            {
                allListeners[i].OnDealsAreEnding();
            }
        }
    }
}
