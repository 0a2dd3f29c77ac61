using UnityEngine;

/// <summary>
/// The 3D scene of the career page, and the prize balloons on its path: the prize of each stage
/// won is shown in turn, and collected from the prize panel.
/// </summary>
public class Career3DManager : Manager<Career3DManager>
{
    public Camera sceneCamera;

    public void PauseRendering()
    {
        sceneCamera.enabled = false;
    }

    public void ResumeRendering()
    {
        sceneCamera.enabled = true;
    }

    /// <summary>
    /// Shows the first stage prize waiting to be collected, if any; stage taps wait until its
    /// panel closes.
    /// </summary>
    public void ShowNextLinkPrize()
    {
        if (CareerManager.Instance.PendingRewards.Count == 0 || UIRoot.Instance.prizeAcquiredPanel.gameObject.activeSelf)
            return;

        soccer.user_info_update prize = CareerManager.Instance.PendingRewards[0];
        CareerManager.Instance.PendingRewards.RemoveAt(0);
        UICareer3DPage.canTap = false;
        UIPrizeAcquiredPanel.Setup(LocalizationManager.Instance.GetLocaleString("career_prize_title"),
            LocalizationManager.Instance.GetLocaleString("career_prize_descr"),
            prize.type == soccer.user_info_update.type_enum.HARD_CURRENCY ? "gold" : "cash", prize.delta_amount, true);
        UIRoot.Instance.ShowPrizeAcquiredPanel();
    }

    /// <summary>
    /// The prize was collected: the page shows the career as it is now, and the next prize.
    /// </summary>
    public void OnLinkPrizePopupClosed()
    {
        UICareer3DPage.canTap = true;
        if (UIRoot.Instance.Career3DPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.Career3DPage.Refresh();
            ShowNextLinkPrize();
        }
    }
}
