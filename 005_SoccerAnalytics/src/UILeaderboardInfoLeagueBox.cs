/*
 * Fills one row of the league info list for a given league index. The row shows a localized league
 * name, the level range with "$1" and "$2" replaced by configured min and max, and a grouped prize
 * amount with either the soft or the hard currency icon. The player's own league is brought to the
 * front with its stroke shown and its animation restarted. Other rows have the animation reset and
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILeaderboardInfoLeagueBox : MonoBehaviour {
  
  public Image bg;
  
  public Image bgTop;
  
  public Text tfLeagueName;
  
  public Text tfLvls;
  
  public Text tfPrize;
  
  public GameObject stroke;

  public Image iconSoftCurrency;
  public Image iconHardCurrency;
  
  public Animation anim;
  
  
  private static Color leagueBgTopColor = new Color(0.02352941f, 0.1529412f, 0.1176471f, 1f);
  private static Color leagueBgTopPlayerColor = new Color(0.02352941f, 0.1529412f, 0.1176471f, 1f);
  
  public void Setup(int idx, bool isPlayerLeague) {
    bgTop.color = isPlayerLeague ? leagueBgTopPlayerColor : leagueBgTopColor;
    stroke.SetActive(isPlayerLeague);
    
    // Indexes below 10 are zero-padded. Index 3 reads "ranking_league_cat_03" and index 12 reads
    // "ranking_league_cat_12".
    tfLeagueName.text = LocalizationManager.Instance.GetLocaleString("ranking_league_cat_" + (idx < 10 ? "0" + idx.ToString() : idx.ToString()));
    
    string lvlTxt = LocalizationManager.Instance.GetLocaleString("ranking_level_min_max");
    int lvlMin = ConfigurationManager.Instance.GetLeagueLevelRangeMin(idx);
    int lvlMax = ConfigurationManager.Instance.GetLeagueLevelRangeMax(idx);
    lvlTxt = lvlTxt.Replace("$1", lvlMin.ToString());
    lvlTxt = lvlTxt.Replace("$2", lvlMax.ToString());
    tfLvls.text = lvlTxt;
    
    // Amount and type are both read with second argument 1, so the icon shown matches the
    // displayed amount. Exactly one of the two icons is active.
    int prizeAmount = ConfigurationManager.Instance.GetLeaderboardLeaguePrizeAmount(idx, 1);
    tfPrize.text = DALTETEC.Core.StringUtils.FormatGroupSeparator(prizeAmount);
    
    bool isHardCoin = ConfigurationManager.Instance.GetLeaderboardLeaguePrizeType(idx, 1) == CostData.CurrencyType.HardCurrency;
    iconSoftCurrency.gameObject.SetActive(!isHardCoin);
    iconHardCurrency.gameObject.SetActive(isHardCoin);
    
    if (anim != null) {
      if (isPlayerLeague) {
        // Moving the row to last sibling draws it above the other rows while its animation plays.
        this.transform.SetAsLastSibling();
        anim.enabled = true;
        GameUtils.Reset(anim);
        anim.Play();
      } else {
        // Non-player rows are reset before being disabled, so a row that animated on an earlier
        // showing does not keep its last pose.
        GameUtils.Reset(anim);
        anim.enabled = false;
      }
    }
    
  }
  
}
