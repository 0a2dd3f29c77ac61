using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The chat of the match page: the emoticon buttons and the last message of each player.
/// </summary>
public class UIChatPanel : MonoBehaviour
{
    public GameObject emoticonsGo;
    public Text tfPlayerMessage;
    public Text tfOpponentMessage;

    /// <summary>
    /// Each time the panel shows, both messages are cleared and ChatManager hears that a match
    /// started.
    /// </summary>
    void OnEnable()
    {
        tfPlayerMessage.text = string.Empty;
        tfOpponentMessage.text = string.Empty;
        emoticonsGo.SetActive(Manager<ChatManager>.Get().EmoticonsActive);
        Manager<ChatManager>.Get().OnMatchStarted();
    }

    public void ShowMessage(bool fromPlayer, int messageType)
    {
        // The ChatIDs name is the locale key, e.g. "emoticon_smile"; an int outside the enum gives
        // its digits as the key.
        string text = LocalizationManager.Instance.GetLocaleString(((Chat.ChatIDs)messageType).ToString());
        if (fromPlayer)
            tfPlayerMessage.text = PlayerData.Instance.userData.user_name + ": " + text;
        else
            tfOpponentMessage.text = TurnManager.Instance.OpponentName + ": " + text;
    }

    public void Signal_OnSmileRelease()
    {
        Send(Chat.ChatIDs.emoticon_smile);
    }

    public void Signal_OnAngryRelease()
    {
        Send(Chat.ChatIDs.emoticon_angry);
    }

    public void Signal_OnCryRelease()
    {
        Send(Chat.ChatIDs.emoticon_cry);
    }

    public void Signal_OnWinkRelease()
    {
        Send(Chat.ChatIDs.emoticon_wink);
    }

    private void Send(Chat.ChatIDs emoticon)
    {
        GameAudioManager.Instance.PlaySound("click");
        Manager<ChatManager>.Get().SendEmoticon(emoticon);
    }
}
