/*
 * Popup component whose close handler dismisses the newsfeed board, then pops the top popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInputBlockingPopup : MonoBehaviour 
{
	public void Signal_OnClosePopup()
	{
		SoccerNewsfeed.Instance.DismissBoard();
		UIManager.Instance.PopPopup();
	}
}
