/*
 * Tracks a server-supplied welcome bonus. Initialize stores the countdown and prize id, stamps the
 * native realtime clock, and raises OnWelcomeBonusReceived if the countdown has already run out.
 * Bonus details are looked up from ConfigurationManager by prize id and cached. ShowWelcomeBonus
 * shows the reward feedback, clears eligibility and restarts the countdown from the configured
 * cooldown, which GetRemainingTime measures against the stamped clock.
 */
using UnityEngine;
using System;

public class WelcomeBonusManager : Manager<WelcomeBonusManager>
{
    public Action<int, string> OnWelcomeBonusReceived;
    public bool EligibleForWelcomeBonus { get; private set; }
    public bool WelcomeBonusEnabled { get; private set; }

    private float remainingTime;
    private float timeWhenReceivedData;

    private int prizeId;

    public struct WelcomeBonusData
    {
        public int id;
        public int prizeAmount;
        public string prizeType;
        public float cooldown;
        public int minLevel;
        public int maxLevel;
    }

    private WelcomeBonusData? currentWelcomeBonusData;

    public void Initialize(soccer.welcome_bonus welcomeBonus)
    {
        // A null message disables the feature, so eligibility stays false and no event is raised.
        WelcomeBonusEnabled = welcomeBonus != null;

        EligibleForWelcomeBonus = false;

        if (WelcomeBonusEnabled)
        {
            remainingTime = welcomeBonus.seconds_to_next_bonus;
            prizeId = welcomeBonus.type;

            // Zero or negative seconds means the bonus is claimable now; for example, -3 makes it
            // eligible.
            EligibleForWelcomeBonus = remainingTime <= 0.0f;

            timeWhenReceivedData = PluginsUtils.GetNativeRealtimeSinceStartup();

            // Cleared so that the new prize id is looked up again instead of reusing cached
            // details.
            currentWelcomeBonusData = null;
        }

        if(EligibleForWelcomeBonus)
        {
            if(!currentWelcomeBonusData.HasValue)
            {
                GetCurrentWelcomeBonusData();
            }

            // The lookup may return no data, in which case no event fires.
            if(currentWelcomeBonusData.HasValue && OnWelcomeBonusReceived != null)
            {
                OnWelcomeBonusReceived(currentWelcomeBonusData.Value.prizeAmount, currentWelcomeBonusData.Value.prizeType);
            }
        }
    }

    public void ShowWelcomeBonus()
    {
        if (!currentWelcomeBonusData.HasValue)
        {
            GetCurrentWelcomeBonusData();
        }

        if(currentWelcomeBonusData.HasValue)
        {
            UIRoot.Instance.ShowAcquisitionFeedback(LocalizationManager.Instance.GetLocaleString("welcome_bonus_title"), LocalizationManager.Instance.GetLocaleString("welcome_bonus_desc"), currentWelcomeBonusData.Value.prizeAmount, currentWelcomeBonusData.Value.prizeType == "cash", 3, true, false);
        }
        
        // Eligibility is cleared even without bonus data, and StartLocalTimer then leaves the old
        // countdown and stamp unchanged.
        EligibleForWelcomeBonus = false;

        StartLocalTimer();
    }

    public float GetRemainingTime()
    {
        // Subtracts the native realtime elapsed since the stamp: 600 stored, stamped at 100 s, now
        // 250 s gives 450. The result can go negative.
        return remainingTime - (PluginsUtils.GetNativeRealtimeSinceStartup() - timeWhenReceivedData);
    }

    public bool StillValuableForLevel(int level)
    {
        if (!currentWelcomeBonusData.HasValue)
        {
            GetCurrentWelcomeBonusData();
        }

        if (currentWelcomeBonusData.HasValue)
        {
            // Both level bounds are inclusive, and missing data counts as not valuable.
            return level >= currentWelcomeBonusData.Value.minLevel && level <= currentWelcomeBonusData.Value.maxLevel;
        }

        return false;
    }

    private void GetCurrentWelcomeBonusData()
    {
        currentWelcomeBonusData = ConfigurationManager.Instance.GetWelcomeBonusDataById(prizeId);
    }

    private void StartLocalTimer()
    {
        if (!currentWelcomeBonusData.HasValue)
        {
            GetCurrentWelcomeBonusData();
        }

        if (currentWelcomeBonusData.HasValue)
        {
            remainingTime = currentWelcomeBonusData.Value.cooldown;
            timeWhenReceivedData = PluginsUtils.GetNativeRealtimeSinceStartup();
        }
    }
}
