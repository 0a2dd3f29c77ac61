using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

/// <summary>
/// One row of the cup prizes list: the stage number, the stage's cup with the event logo, its
/// rewards and VIP rewards, and whether the reward was already received.
/// </summary>
public class SpecialEventCupPrizeInfo : MonoBehaviour
{
    public Animator anim;
    public Text tfStage;
    public Transform cupContainer;
    public Image[] rewardIcons;
    public Text[] rewardQuantities;
    public Image[] vipRewardIcons;
    public Text[] vipRewardQuantities;
    public GameObject receivedGo;
    public GameObject lockedGo;

    private float baseTimeBetweenAnimation = 3f;
    private float randomTimeBetweenAnimation = 1.5f;

    private GameObject cupInstance;

    public void Setup(List<SpecialEventReward> rewards, GameObject cupUIPrefab, Transform cupSpriteLogoTransformPrefab, int cupIndex, int stagePosition,
        SpecialEventDataSO so, bool received, bool showCup, bool locked, List<SpecialEventReward> vipRewards)
    {
        // Positions are 0-based; the row shows the stage number.
        tfStage.text = (stagePosition + 1).ToString();

        if (cupInstance != null)
        {
            Destroy(cupInstance);
        }

        cupInstance = Instantiate(cupUIPrefab, cupContainer);
        for (int i = 0; i < cupInstance.transform.childCount; i++)
        {
            cupInstance.transform.GetChild(i).gameObject.SetActive(i == cupIndex);
        }

        if (cupSpriteLogoTransformPrefab != null)
        {
            Image logo = Instantiate(cupSpriteLogoTransformPrefab, cupInstance.transform).GetComponent<Image>();
            if (logo != null)
            {
                logo.sprite = so.Logo;
            }
        }

        cupContainer.gameObject.SetActive(showCup);
        SetupRewards(rewardIcons, rewardQuantities, rewards);
        SetupRewards(vipRewardIcons, vipRewardQuantities, vipRewards);
        receivedGo.SetActive(received);
        lockedGo.SetActive(locked);
    }

    /// <summary>
    /// Slot i shows reward i; slots without a reward are hidden.
    /// </summary>
    private void SetupRewards(Image[] icons, Text[] quantities, List<SpecialEventReward> rewards)
    {
        for (int i = 0; i < icons.Length; i++)
        {
            bool hasReward = rewards != null && i < rewards.Count;
            icons[i].gameObject.SetActive(hasReward);

            if (!hasReward)
            {
                continue;
            }

            SpecialEventReward reward = rewards[i];
            if (reward.type == SpecialEventReward.Type.Coins)
            {
                icons[i].sprite = Manager<UIData>.Get().GetSoftCurrencyIconByQuantity(reward.quantity);
            }
            else if (reward.type == SpecialEventReward.Type.Cash)
            {
                icons[i].sprite = Manager<UIData>.Get().GetHardCurrencyIconByQuantity(reward.quantity);
            }
            else
            {
                icons[i].sprite = Manager<UIData>.Get().GetSpriteById(reward.id);
            }

            if (i < quantities.Length)
            {
                quantities[i].text = StringUtils.FormatGroupSeparator(reward.quantity);
            }
        }
    }

    public void OnClose()
    {
        StopCoroutines();
    }

    public void StopCoroutines()
    {
        StopAllCoroutines();
    }

    public void RestartAnimations()
    {
        StopCoroutines();
        StartCoroutine(ShakeCup());
    }

    /// <summary>
    /// The cup shakes every 3 s plus up to 1.5 s at random until the coroutines are stopped.
    /// </summary>
    private IEnumerator ShakeCup()
    {
        while (true)
        {
            yield return new WaitForSeconds(baseTimeBetweenAnimation + Random.Range(0f, randomTimeBetweenAnimation));
            anim.Play("shake");
        }
    }
}
