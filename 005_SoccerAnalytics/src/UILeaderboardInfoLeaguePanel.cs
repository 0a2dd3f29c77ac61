/*
 * Shows a popup with two tabs, one listing ten leagues and one showing rules text. Every tab
 * switch records the tab name as the minor app state and refills the content. Close sets an
 * exiting flag, starts the exit animation and restores the previous major state right away. Update
 * removes the panel once the animator reaches "Base Layer.PopupStart".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using StateManagement;

public class UILeaderboardInfoLeaguePanel : MonoBehaviour {
  
  private enum InfoState {
    LEAGUE,
    RULES
  };
  
  
  public Text tfTitle;
  
  public ButtonStateSwapper btLeagueTab;
  
  public ButtonStateSwapper btRulesTab;
  
  public Text tfRulesDescr;
  
  public GameObject leagueContentGo;
  public GameObject rulesContentGo;
  
  public List<UILeaderboardInfoLeagueBox> leaderboardInfoLeagueBoxList;
  
  public Animator anim;
  
  
  private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
  
  
  private bool exiting = false;
  private InfoState infoState;
  
  
  public void OnShow() {
    // The state is set here with no minor state, and set again below once the tab is known, so it
    // ends as "LEAGUE".
    Manager<AppStateManager>.Get().ChangeState(State.LeaderboardInfoLeague, null);
    
    tfTitle.text = LocalizationManager.Instance.GetLocaleString("ranking_league_info_title");
    
    string tabString = LocalizationManager.Instance.GetLocaleString("ranking_info_league_tab");
    // Each tab button has normal, over and selected children, and each child's "tfLabel" gets the
    // same localized text so the label matches in every button state.
    btLeagueTab.transform.Find("normal/tfLabel").GetComponent<Text>().text = tabString;
    btLeagueTab.transform.Find("over/tfLabel").GetComponent<Text>().text = tabString;
    btLeagueTab.transform.Find("selected/tfLabel").GetComponent<Text>().text = tabString;
    tabString = LocalizationManager.Instance.GetLocaleString("ranking_info_rules_tab");
    btRulesTab.transform.Find("normal/tfLabel").GetComponent<Text>().text = tabString;
    btRulesTab.transform.Find("over/tfLabel").GetComponent<Text>().text = tabString;
    btRulesTab.transform.Find("selected/tfLabel").GetComponent<Text>().text = tabString;
    
    GameAudioManager.Instance.PlaySound("menu_panel");
    
    infoState = InfoState.LEAGUE;
    FillContent();
    
    Manager<AppStateManager>.Get().ChangeState(State.LeaderboardInfoLeague, infoState.ToString());
    
    anim.Play("PopupStart");
    anim.SetBool("entering", true);
    
    this.exiting = false;
  }
  
  protected void OnBackButtonAction() {
    Signal_OnCloseRelease();
  }
  
  public void Signal_OnLeagueTabRelease() {
    GameAudioManager.Instance.PlaySound("click");
    infoState = InfoState.LEAGUE;
    Manager<AppStateManager>.Get().ChangeState(State.LeaderboardInfoLeague, infoState.ToString());
    FillContent();
  }
  
  public void Signal_OnRulesTabRelease() {
    GameAudioManager.Instance.PlaySound("click");
    infoState = InfoState.RULES;
    Manager<AppStateManager>.Get().ChangeState(State.LeaderboardInfoLeague, infoState.ToString());
    FillContent();
  }
  
  public void Signal_OnCloseRelease() {
    // Checking exiting before the click sound keeps repeated presses during the exit silent.
    if (exiting) {
      return;
    }
    GameAudioManager.Instance.PlaySound("click");
    ClosePopupInternal();
  }
  
  private void FillContent() {
    if (infoState == InfoState.LEAGUE) {
      leagueContentGo.SetActive(true);
      rulesContentGo.SetActive(false);
      // Needs at least ten boxes. Box i shows league 9 - i, so box 0 holds league 9 and box 9
      // holds league 0. Only the league equal to the popup's user league is marked as the
      // player's.
      for (int i = 0, total = 10; i < total; ++i) {
        int leagueIdx = 9 - i;
        leaderboardInfoLeagueBoxList[i].Setup(leagueIdx, leagueIdx == UILeaderboardPopup.UserLeagueIdx);
      }
    } else if (infoState == InfoState.RULES) {
      tfRulesDescr.text = LocalizationManager.Instance.GetLocaleString("ranking_league_info_descr");
      // Resets the rules text to y = 0 so each visit starts at the top.
      tfRulesDescr.GetComponent<RectTransform>().anchoredPosition = new Vector2(tfRulesDescr.GetComponent<RectTransform>().anchoredPosition.x, 0f);
      leagueContentGo.SetActive(false);
      rulesContentGo.SetActive(true);
    }
    
    // Both tab buttons are set on every fill, so exactly one appears selected.
    btLeagueTab.SetSelected(infoState == InfoState.LEAGUE);
    btRulesTab.SetSelected(infoState == InfoState.RULES);
  }
  
  private void ClosePopupInternal() {
    if (exiting) {
      return;
    }
    exiting = true;
    anim.SetBool("entering", false);
    
    // The previous major state is restored as the exit starts, not when the animation ends.
    // Nothing is restored when no previous state exists.
    AppState prevMajorState = Manager<AppStateManager>.Get().GetPreviousMajorState();
    if (prevMajorState != null) {
      Manager<AppStateManager>.Get().ChangeState(prevMajorState.MajorState, prevMajorState.MinorState);
    }
  }
  
  
  void Update () {
    if (exiting) {
      // Removes the panel once the exit animation returns the animator to "Base Layer.PopupStart".
      if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId) {
        UIRoot.Instance.RemoveLeaderboardInfoLeaguePanel();
      }
    }
  }
  
}
