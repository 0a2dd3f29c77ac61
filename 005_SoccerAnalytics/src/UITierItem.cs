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

    private bool btnsEnabled;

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
    /// Star i is lit when the stage holds more than i stars.
    /// </summary>
    public void SetupForCareer(CareerStageData stageData)
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(i < stageData.stars);
        }

        infoPanel.SetActive(false);
    }

    public void Signal_OnPressed()
    {
        throw new NotImplementedException();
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
