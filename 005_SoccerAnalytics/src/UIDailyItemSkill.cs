/*
 * Shows a skill offered in a daily deal by building skill item data from the skill's type and
 * handing it to the nested UISkillItem. It adds an "x" count badge when the quantity is above one,
 * and OnUpdate repeats the setup.
 */
using Soccer;
using UnityEngine;
using UnityEngine.UI;

public class UIDailyItemSkill : UIDailyDealsItem
{
    [SerializeField]
    private UISkillItem skillItem;

    [SerializeField]
    private GameObject cardCountGO;

    [SerializeField]
    private Text tfCardCount;

    public override void OnSetup(DailyDeals.OfferItemData itemData)
    {
        base.OnSetup(itemData);

        Skill skill = SkillsManager.Instance.GetSkill(itemData.productId);

        // An unknown skill ID logs an error and returns before the count badge is touched, so the
        // badge keeps its previous state.
        if (skill == null)
        {
            Debug.LogError("Given skill is not found by id: " + itemData.productId);
            return;
        }

        UISkillsPanel.UISkillItemData skillItemData = new UISkillsPanel.UISkillItemData();

        skillItemData.isWantMore = false;
        skillItemData.skillType = skill.Skilltype;

        skillItem.Setup(skillItemData, false);

        if (itemData.productQuantity > 1)
        {
            if (cardCountGO.activeSelf == false)
                cardCountGO.SetActive(true);

            tfCardCount.text = "x" + itemData.productQuantity;
        }
        else if (cardCountGO.activeSelf == true)
        {
            cardCountGO.SetActive(false);
        }
    }

    public override void OnUpdate(DailyDeals.OfferItemData itemData)
    {
        OnSetup(itemData);
    }
}
