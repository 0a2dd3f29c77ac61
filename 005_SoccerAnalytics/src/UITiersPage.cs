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

    protected int actualTierIdx;

    public UITierItem GetActualTiers()
    {
        return tierItems[actualTierIdx];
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
