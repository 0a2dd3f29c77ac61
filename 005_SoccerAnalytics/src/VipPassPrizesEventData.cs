using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the VIP pass prizes list: either the unlimited attempts row or the VIP rewards of
/// one event, each marked as reached when the pass is owned and the reward can be claimed.
/// </summary>
public class VipPassPrizesEventData : MonoBehaviour
{
    public GameObject unlimitedAttemptsGo;
    public GameObject prizesGo;
    public LocalizedText eventName;
    public Image[] prizeIcons;
    public GameObject[] prizeReachedGos;

    public class SetupData
    {
        public enum Type
        {
            UnlimitedAttempts,
            Prizes
        }

        public Type type;
        public bool vipPassAlreadyBought;
        public List<VipTournamentHandler.SpecialEventVipReward> rewards;
        public int eventId;

        public SetupData(Type type, bool vipPassAlreadyBought = false, List<VipTournamentHandler.SpecialEventVipReward> rewards = null, int eventId = -1)
        {
            this.type = type;
            this.vipPassAlreadyBought = vipPassAlreadyBought;
            this.rewards = rewards;
            this.eventId = eventId;
        }
    }

    /// <summary>
    /// Returns false, leaving the row empty, for a prizes row without rewards or without a known
    /// event.
    /// </summary>
    public bool Setup(SetupData data)
    {
        unlimitedAttemptsGo.SetActive(data.type == SetupData.Type.UnlimitedAttempts);
        prizesGo.SetActive(data.type == SetupData.Type.Prizes);

        if (data.type == SetupData.Type.UnlimitedAttempts)
        {
            return true;
        }

        SpecialEventDescription eventDescription = Manager<SpecialEventsManager>.Get().GetEvent(data.eventId);
        if (eventDescription == null || data.rewards == null || data.rewards.Count == 0)
        {
            prizesGo.SetActive(false);
            return false;
        }

        eventName.SetLocalizationId(eventDescription.nameId);

        for (int i = 0; i < prizeIcons.Length; i++)
        {
            bool hasReward = i < data.rewards.Count;
            prizeIcons[i].gameObject.SetActive(hasReward);

            if (i < prizeReachedGos.Length)
            {
                prizeReachedGos[i].SetActive(hasReward && data.vipPassAlreadyBought && data.rewards[i].canBeClaimed);
            }

            if (!hasReward)
            {
                continue;
            }

            SpecialEventReward reward = data.rewards[i];
            if (reward.type == SpecialEventReward.Type.Coins)
            {
                prizeIcons[i].sprite = Manager<UIData>.Get().GetSoftCurrencyIconByQuantity(reward.quantity);
            }
            else if (reward.type == SpecialEventReward.Type.Cash)
            {
                prizeIcons[i].sprite = Manager<UIData>.Get().GetHardCurrencyIconByQuantity(reward.quantity);
            }
            else
            {
                prizeIcons[i].sprite = Manager<UIData>.Get().GetSpriteById(reward.id);
            }
        }

        return true;
    }
}
