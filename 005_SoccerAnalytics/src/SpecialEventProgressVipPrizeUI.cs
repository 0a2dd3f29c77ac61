/*
 * Fills a VIP prize slot with one icon per reward. Setup picks the container prepared for that
 * number of rewards, assigns each reward's sprite to the container's Image components in order,
 * then toggles the lock overlay and link. Extra items that are customization items get their
 * sprite from the extra-data package of the current special event. The unlock methods only start
 * animation clips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GameDataSO;


public class SpecialEventProgressVipPrizeUI : SpecialEventProgressUI
{
    public GameObject[] containerByNumber;
    public GameObject lockedGo;
    public RectTransform linkRt;

    /// <summary>
    /// Rewards map to images by index, so rewards[i] fills the i-th Image found under the chosen
    /// container.
    /// </summary>
    public void Setup(List<SpecialEventReward> rewards, bool locked, bool showLink)
    {
        int nPrizes = rewards.Count;
        GameObject container = containerByNumber[0];
        // Container index is the reward count minus one, e.g. 3 rewards select
        // containerByNumber[2] and activate it. With no rewards, or more rewards than containers,
        // no index matches and containerByNumber[0] is used without being activated.
        for (int i = 0; i < containerByNumber.Length; i++)
        {
            if (i == nPrizes - 1)
            {
                container = containerByNumber[i];
                containerByNumber[i].SetActive(true);

                break;
            }
        }

        Image[] allPrizeImages = container.GetComponentsInChildren<Image>();
        // Too few images for the rewards logs an error and returns before the lock and link
        // objects are touched.
        if (allPrizeImages.Length < nPrizes)
        {
            Debug.LogError("Error at setup of SpecialEventProgressVipPrizeUI - rewardCount is " + nPrizes);
            return;
        }

        for (int i = 0; i < nPrizes; i++)
        {
            SpecialEventReward reward = rewards[i];
            Image prizeImage = allPrizeImages[i];

            if (reward.type == SpecialEventReward.Type.Coins)
            {
                prizeImage.sprite = Manager<UIData>.Get().GetSoftCurrencyIconByQuantity(reward.quantity);
            }
            else if (reward.type == SpecialEventReward.Type.Cash)
            {
                prizeImage.sprite = Manager<UIData>.Get().GetHardCurrencyIconByQuantity(reward.quantity);
            }
            else if (reward.type == SpecialEventReward.Type.ExtraItem)
            {
                // Customization items resolve their sprite through the item's tag in the event
                // package; if no sprite is found the image keeps its current one.
                if (PlayerData.ProductIsCustomizationItem(reward.id))
                {
                    string spriteTag = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(reward.id).tag;
                    Sprite possibleSprite = HandleExtraDataSprite(spriteTag);
                    if (possibleSprite != null)
                    {
                        prizeImage.sprite = possibleSprite;
                    }
                }
                else
                {
                    prizeImage.sprite = Manager<UIData>.Get().GetSpriteById(reward.id);
                }
            }
            else
            {
                Debug.LogError("Error at setup of SpecialEventProgressVipPrizeUI - type " + reward.type + " not handled");
            }
        }

        if (lockedGo != null)
        {
            lockedGo.SetActive(locked);
        }

        if (linkRt != null)
        {
            linkRt.gameObject.SetActive(showLink);
        }
    }

    public void UnlockAnim()
    {
        anim.Play("unlock");
    }

    public void UnlockCollectAnim()
    {
        anim.Play("unlock_collect");
    }

    /// <summary>
    /// An active event takes priority over a merely visible one when choosing the package name.
    /// Returns null when the manager has no extra data for that name.
    /// </summary>
    private Sprite HandleExtraDataSprite(string spriteTag)
    {
        SpecialEventsManager manager = Manager<SpecialEventsManager>.Get();
        string packageName = string.Empty;

        if (manager.HasActiveEvent())
        {
            packageName = manager.GetActiveEvent().thisEvent.extraDataPackageName;
        }
        else if (manager.HasVisibleEvent())
        {
            packageName = manager.GetVisibleEvent().thisEvent.extraDataPackageName;
        }

        SpecialEventExtraDataSO packageSO;
        if (manager.GetExtraDataIfPresent(packageName, out packageSO))
        {
            return packageSO.GetSpriteById(spriteTag);
        }

        return null;
    }
}
