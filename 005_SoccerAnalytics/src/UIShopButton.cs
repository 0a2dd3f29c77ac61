/*
 * Updates the shop button's badge with the total number of common, premium and VIP bags the player
 * holds, hiding the badge when that total is zero or badges are disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

public class UIShopButton : MonoBehaviour {

    public Text tfLabel;
    public Button button;
    public GameObject badgeGo;
    public Text tfBadgeLabel;

    public bool BadgeEnabled = true;

    public void Setup() {
        if(BadgeEnabled) {
            PlayerData.ProductInfo commonBagInfo = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.common).id);
            // A category with no stored info counts as zero; for example, 2 common, no premium
            // entry and 1 VIP show "3".
            int commonQuantity = commonBagInfo == null ? 0 : commonBagInfo.quantity;

            PlayerData.ProductInfo premiumBagInfo = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.premium).id);
            int premiumQuantity = premiumBagInfo == null ? 0 : premiumBagInfo.quantity;

            PlayerData.ProductInfo vipBagInfo = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.vip).id);
            int vipQuantity = vipBagInfo == null ? 0 : vipBagInfo.quantity;

            int totQuantity = commonQuantity + premiumQuantity + vipQuantity;
            badgeGo.SetActive(totQuantity > 0);

            if(totQuantity > 0)
                tfBadgeLabel.text = totQuantity.ToString();

        } else {
            badgeGo.SetActive(false);
        }
    }
}
