using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One tier card: its buttons, the stars of a career stage and the info panel opened from it.
/// </summary>
public class UITierItem : MonoBehaviour
{
    public Button[] buttons;
    public GameObject[] stars;
    public GameObject infoPanel;
    public Text tfName;
    public Text tfEntry;
    public Text tfPrize;

    private bool btnsEnabled;
    private TierData tierData;

    public bool BtnsEnabled
    {
        get { return btnsEnabled; }
        set
        {
            btnsEnabled = value;
            foreach (Button button in buttons)
            {
                button.interactable = value;
            }
        }
    }

    public bool IsInfoActive()
    {
        return infoPanel.activeSelf;
    }

    /// <summary>
    /// The card of a career stage: its tier, with star i lit when the stage holds more than i
    /// stars.
    /// </summary>
    public void SetupForCareer(CareerStageData stageData)
    {
        Setup(ConfigurationManager.Instance.tiersData[stageData.tierId]);
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(i < stageData.stars);
        }

        infoPanel.SetActive(false);
    }

    /// <summary>
    /// The card of a tier: its name, the coins to enter it and the prize for a win.
    /// </summary>
    public void Setup(TierData tierData)
    {
        this.tierData = tierData;
        tfName.text = LocalizationManager.Instance.GetLocaleString("tier_name_" + tierData.id);
        tfEntry.text = LocalizationManager.Instance.GetLocaleString("tier_entry").Replace("$", tierData.entryCost.ToString());
        tfPrize.text = LocalizationManager.Instance.GetLocaleString("tier_prize").Replace("$", tierData.prize.ToString());
        infoPanel.SetActive(false);
        BtnsEnabled = true;
    }

    /// <summary>
    /// Plays the tier: the server looks for an opponent and charges the entry.
    /// </summary>
    public void Signal_OnPressed()
    {
        if (!UIRoot.IsInputValid || !BtnsEnabled)
            return;

        GameAudioManager.Instance.PlaySound("click");
        // A career stage's card plays from the stage's panel, which closes as the match is looked for.
        if (GameManager.isInCareerMode)
        {
            UIRoot.Instance.RemoveCareerTierPanel();
            UICareer3DPage.canTap = true;
        }
        UIMatchMakingPage.StageToLoad = tierData.stageName;
        GameManager.Instance.StartGameplay(tierData, tierData.id);
    }

    public void Signal_OnInfoPressed()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        infoPanel.SetActive(true);
    }

    public void Signal_OnCloseInfoPressed()
    {
        GameAudioManager.Instance.PlaySound("click");
        infoPanel.SetActive(false);
    }
}
