using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shown when a prize stage is passed, before the cup reward page. The progress panel hands over
/// the stage in stageDescription; collecting opens the reward page the panel has filled.
/// </summary>
public class UISpecialEventCupCollectPopup : MonoBehaviour
{
    public static SpecialEventStageDescription stageDescription;

    public Animator anim;
    public Text tfStage;

    private bool exiting;
    private bool collected;

    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    private void OnShow(UIPopup popup)
    {
        // Positions are 0-based; the popup shows the stage number.
        tfStage.text = (stageDescription.stagePosition + 1).ToString();

        GameAudioManager.Instance.PlaySound("menu_panel");
        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        exiting = false;
        collected = false;
    }

    public void Signal_OnCollectRelease()
    {
        if (!UIRoot.IsInputValid || exiting)
            return;

        GameAudioManager.Instance.PlaySound("menu_button_collect");
        collected = true;
        exiting = true;
        anim.SetBool("entering", false);
    }

    protected void OnBackButtonAction()
    {
        Signal_OnCollectRelease();
    }

    /// <summary>
    /// Once closed, the reward page opens as it does when the event has no collect popup, and the
    /// playing state the progress panel left untouched is reset.
    /// </summary>
    private void Update()
    {
        if (exiting && anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
        {
            exiting = false;
            Manager<UIManager>.Get().PopPopup();

            if (collected)
            {
                AssetBundleDownloadsManager.ResumeAssetBundles();
                UIManager.Instance.GoToPage("SpecialEventCupRewardPage");
                UIShopPopup.SelectedBagCategory = BagData.BagCategory.premium;
                GameManager.Instance.OnChangingToPage("OpenBagPage", false);
                Manager<SpecialEventsManager>.Get().GetActiveEvent(false).ResetWasPlayingState();
            }
        }
    }
}
