using System.Collections.Generic;
using UnityEngine;
using soccer;

/// <summary>
/// The player's timed bag slots. A bag won lands in the first empty slot; once started its timer
/// runs until it is ready to open, or it is opened earlier for hard currency.
/// </summary>
public class TimedBagManager : Manager<TimedBagManager>
{
    public static bool AreTimedBagsEnabled = true;

    public int slotsCount = 4;

    public List<TimedBag> BagsSlots;
    public TimedBag currentSelectedBag;
    public TimedBag lastBagWon;

    public bool HaveWonTimedBag;
    public bool WhouldWonTimedBag;

    // The timer cheats ask the server to leave this many seconds, or ten minutes less.
    private const int kCheatSecondsRemaining = 10;
    private const int kTenMinutes = 600;

    public override void Awake()
    {
        base.Awake();
        Initialize();
    }

    public void Initialize()
    {
        BagsSlots = new List<TimedBag>();
        for (int i = 0; i < slotsCount; i++)
        {
            BagsSlots.Add(null);
        }
        currentSelectedBag = null;
        lastBagWon = null;
    }

    public void Initialize(List<user_timed_bag> bags)
    {
        Initialize();
        for (int i = 0; i < bags.Count; i++)
        {
            // The bag goes into the first free slot.
            int slot = BagsSlots.IndexOf(null);
            if (!AddBagInSlot((int)bags[i].id))
            {
                continue;
            }
            TimedBag bag = BagsSlots[slot];
            // A bag started before runs on with the time the server has left for it.
            if (bags[i].status == user_timed_bag.status_enum.IN_PROGRESS)
            {
                bag.remainingTimeReceived = bags[i].remaining_time;
                bag.expirationTimeReceived = (int)Time.realtimeSinceStartup + bags[i].remaining_time;
                bag.state = TimedBag.TimedBagState.waiting;
            }
            else if (bags[i].status == user_timed_bag.status_enum.READY_FOR_CLAIM)
            {
                bag.state = TimedBag.TimedBagState.ready;
            }
        }
    }

    /// <summary>
    /// False when every slot is taken or the bag is unknown to the configuration.
    /// </summary>
    public bool AddBagInSlot(int bagId)
    {
        TimedBagData data = ConfigurationManager.Instance.GetTimedBagInfo(bagId);
        if (data == null)
        {
            return false;
        }

        for (int i = 0; i < BagsSlots.Count; i++)
        {
            if (BagsSlots[i] == null)
            {
                TimedBag bag = new TimedBag();
                bag.data = data;
                bag.slotId = i;
                bag.timeMax = data.openingTime;
                bag.state = TimedBag.TimedBagState.collected;
                BagsSlots[i] = bag;
                lastBagWon = bag;
                return true;
            }
        }
        return false;
    }

    public void RemoveBagInSlot(TimedBag bag)
    {
        if (bag == null)
        {
            return;
        }

        if (bag.slotId >= 0 && bag.slotId < BagsSlots.Count && BagsSlots[bag.slotId] == bag)
        {
            BagsSlots[bag.slotId] = null;
        }
        if (currentSelectedBag == bag)
        {
            currentSelectedBag = null;
        }
    }

    public int GetRemainingTime(TimedBag bag)
    {
        if (bag.state != TimedBag.TimedBagState.waiting)
        {
            return 0;
        }
        return Mathf.Max(0, bag.expirationTimeReceived - (int)Time.realtimeSinceStartup);
    }

    /// <summary>
    /// Opening the selected bag early costs its full price scaled by the time still to wait.
    /// </summary>
    public int CurrentOpeningPrice()
    {
        if (currentSelectedBag == null)
        {
            return 0;
        }
        if (currentSelectedBag.state != TimedBag.TimedBagState.waiting || currentSelectedBag.timeMax <= 0)
        {
            return currentSelectedBag.data.MaxPriceToOpen();
        }
        return Mathf.CeilToInt(currentSelectedBag.data.MaxPriceToOpen() * GetRemainingTime(currentSelectedBag) / (float)currentSelectedBag.timeMax);
    }

    public void receivedStartTimedBagResponse(start_timed_bag_for_slot_response response)
    {
        if (response.result == start_timed_bag_for_slot_response.result_enum.OK && currentSelectedBag != null)
        {
            currentSelectedBag.remainingTimeReceived = currentSelectedBag.timeMax;
            currentSelectedBag.expirationTimeReceived = (int)Time.realtimeSinceStartup + currentSelectedBag.timeMax;
            currentSelectedBag.setState(TimedBag.TimedBagState.waiting);
        }

        if (UIRoot.Instance.timedBagsPanel.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.timedBagsPanel.UnlockItemServerResponse();
        }
    }

    public void stopTimer()
    {
        currentSelectedBag.remainingTimeReceived = 0;
        currentSelectedBag.expirationTimeReceived = (int)Time.realtimeSinceStartup;
    }

    /// <summary>
    /// The selected bag is paid for: it is ready, and the bag page opens it.
    /// </summary>
    public void openBag()
    {
        currentSelectedBag.setState(TimedBag.TimedBagState.ready);
        if (UIRoot.Instance.timedBagsPanel.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.timedBagsPanel.GoToOpenBagPage(currentSelectedBag);
        }
    }

    public void getTimedBag()
    {
        ServerConnection.Instance.AskForTimedBag();
    }

    public void AskForTimedBagCheat()
    {
        ServerConnection.Instance.AskForTimedBagCheat(kCheatSecondsRemaining);
    }

    public void removeTenMinnutesCheat()
    {
        TimedBag bag = GetWaitingBag();
        if (bag != null)
        {
            ServerConnection.Instance.AskForTimedBagCheat(Mathf.Max(0, GetRemainingTime(bag) - kTenMinutes));
        }
    }

    private TimedBag GetWaitingBag()
    {
        for (int i = 0; i < BagsSlots.Count; i++)
        {
            if (BagsSlots[i] != null && BagsSlots[i].state == TimedBag.TimedBagState.waiting)
            {
                return BagsSlots[i];
            }
        }
        return null;
    }

    void Update()
    {
        // A started bag becomes ready when its timer runs out.
        for (int i = 0; i < BagsSlots.Count; i++)
        {
            TimedBag bag = BagsSlots[i];
            if (bag != null && bag.state == TimedBag.TimedBagState.waiting && GetRemainingTime(bag) <= 0)
            {
                bag.remainingTimeReceived = 0;
                bag.setState(TimedBag.TimedBagState.ready);
            }
        }
    }
}
