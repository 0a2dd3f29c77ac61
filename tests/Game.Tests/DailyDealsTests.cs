using System.Collections.Generic;
using DailyDeals;
using UnityEngine;
using Xunit;

public class DailyDealsTests : EngineTest
{
    class Listener : IDealsListener
    {
        public int changed, ending, updated;
        public void OnDealsChanged() { changed++; }
        public void OnDealsAreEnding() { ending++; }
        public void OnDealCardUpdated(string id, DailyOffer card) { updated++; }
    }

    static DailyOffers ServerData()
    {
        return new DailyOffers
        {
            seconds_remaining = 20f,
            generation_timestamp = 1234,
            offers = new List<DailyOfferData>
            {
                new DailyOfferData { offerID = "A", remaining = 2, max_buyable = 2, prizes = new List<int> { 100, 150 } },
                new DailyOfferData { offerID = "B", remaining = 1, max_buyable = 1, prizes = new List<int> { 50 } },
            },
        };
    }

    [Fact]
    public void DealsAreToldCountedDownAndEnded()
    {
        var manager = EngineHost.LoadSceneObject("DailyDeals", typeof(DailyDealsManager)).GetComponent<DailyDealsManager>();
        var listener = new Listener();
        manager.Subscribe(listener);

        manager.SetupDeals(ServerData());
        Assert.Equal(1, listener.changed);
        Assert.Equal(2, manager.GetThisDealNumberOfCards());
        Assert.Equal(100, manager.GetCurrentOfferById("A").GetPrice());

        Frames(10, 1f);
        Assert.Equal(10f, manager.GetThisDealRemainingTime(), 3);
        Assert.Equal(0, listener.ending);

        Frames(6, 1f);
        Assert.True(manager.GetThisDealIsEndingIn5Secs());
        Assert.Equal(1, listener.ending);
        Frames(3, 1f);
        Assert.Equal(1, listener.ending);

        Assert.True(manager.BoughtResult("A"));
        Assert.Equal(1, listener.updated);
        Assert.Equal(150, manager.GetCurrentOfferById("A").GetPrice());
        Assert.True(manager.BuyDealCardRequest("B"));
        manager.BoughtResult("B");
        Assert.False(manager.BuyDealCardRequest("B"));

        // The shop's list leaves out the "OLD" offer; the day's cards keep it.
        DailyOffers withOld = ServerData();
        withOld.offers.Add(new DailyOfferData { offerID = "OLD", remaining = 1, max_buyable = 1, prizes = new List<int> { 10 } });
        manager.SetupDeals(withOld);
        Assert.Equal(new[] { "A", "B" }, manager.GetSpecialOffers().ConvertAll(offer => offer.offerData.offerID));
        Assert.Equal(3, manager.GetThisDealNumberOfCards());
    }

    [Fact]
    public void SavedTimestampAndKilledDealsAreReadBackByANewManager()
    {
        var manager = EngineHost.LoadSceneObject("DailyDeals", typeof(DailyDealsManager)).GetComponent<DailyDealsManager>();
        manager.SetupDeals(ServerData());
        Assert.True(manager.isDealNew("user"));
        manager.SaveCurrentDealsGenerationTimestamp("user");
        manager.SaveCurrentDealsAsKilled("user");

        EngineHost.Reset();

        var next = EngineHost.LoadSceneObject("DailyDeals", typeof(DailyDealsManager)).GetComponent<DailyDealsManager>();
        Assert.Equal(1234, next.GetSavedDealsGenerationTimestamp("user"));
        Assert.Equal(1234, next.GetSavedDealsAsKilledTimestamp("user"));
        next.SetupDeals(ServerData());
        Assert.False(next.isDealNew("user"));
        Assert.True(next.IsDealKilled("user"));
        Assert.False(next.IsDealKilled("other"));
    }
}
