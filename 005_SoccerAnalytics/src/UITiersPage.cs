using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Page of the tiers to play, one card each; the actual tier is the card the player is on.
/// </summary>
public class UITiersPage : MonoBehaviour
{
    /// <summary>
    /// Set for new users, so the first visit to the tiers page of each mode is treated as such.
    /// </summary>
    public static bool FirstTimeInTiersPageShooting;
    public static bool FirstTimeInTiersPageAttackerDefender;

    public List<UITierItem> tierItems;
    public UITierItem tierItemPrefab;

    /// <summary>
    /// A card for each tier of the configuration that matches players, in the order of their ids.
    /// </summary>
    void OnShow(UIPage page)
    {
        SoccerAnalyticsEvents.Instance.OnUITiersPageEnter();
        foreach (TierData tierData in ConfigurationManager.Instance.tiersData.Values)
        {
            if (tierData.gameplayType != GameManager.GameplayTypes.Penaltykick && tierData.gameplayType != GameManager.GameplayTypes.TargetRace)
                continue;

            UITierItem item = tierItems.Find(i => i.name == "Tier" + tierData.id);
            if (item == null)
            {
                item = Instantiate(tierItemPrefab, transform);
                item.name = "Tier" + tierData.id;
                item.gameObject.SetActive(true);
                tierItems.Add(item);
            }
            item.Setup(tierData);
        }
    }

    public UITierItem GetActualTiers()
    {
        // The tier whose info shows, else the first.
        UITierItem shown = tierItems.Find(t => t.IsInfoActive());
        return shown != null ? shown : tierItems[0];
    }

    public bool ActualTiersInfoIsActive()
    {
        return GetActualTiers().IsInfoActive();
    }

    public virtual void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        Manager<UIManager>.Get().GoToPage("MainPage");
        GameManager.Instance.OnChangingToPage("MainPage", false);
    }
}
