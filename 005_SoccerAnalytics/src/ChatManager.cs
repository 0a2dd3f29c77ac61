using soccer;

/// <summary>
/// In-match chat between the two players; chat and emoticons can each be switched off by
/// configuration. Against the bot, the bot answers as BotChatAI decides.
/// </summary>
public class ChatManager : Manager<ChatManager>
{
    public enum ChatCategories
    {
        Message_category_emoticon,
        Message_category_penalty_kick,
        Message_category_shootout
    }

    public BotChatAI botChatAI;

    public bool ChatActive { get; private set; }
    public bool EmoticonsActive { get; private set; }

    public void RefreshActiveFlags()
    {
        ChatActive = ConfigurationManager.Instance.GetGeneralParameter("chatEnabled", true);
        EmoticonsActive = ConfigurationManager.Instance.GetGeneralParameter("chatEmoticonsEnabled", true);
        BotChatAI.botChatProb = ConfigurationManager.Instance.GetGeneralParameter("botChatProb", 0);
        BotChatAI.wonEmoticons = ConfigurationManager.Instance.GetBotChatMessages("wonEmoticons");
        BotChatAI.wonPhrasesFK = ConfigurationManager.Instance.GetBotChatMessages("wonPhrasesFK");
        BotChatAI.wonPhrasesSR = ConfigurationManager.Instance.GetBotChatMessages("wonPhrasesSR");
        BotChatAI.loseEmoticons = ConfigurationManager.Instance.GetBotChatMessages("loseEmoticons");
        BotChatAI.losePhrasesFK = ConfigurationManager.Instance.GetBotChatMessages("losePhrasesFK");
        BotChatAI.losePhrasesSR = ConfigurationManager.Instance.GetBotChatMessages("losePhrasesSR");
    }

    /// <summary>
    /// A match starts on the page: the bot may chat in it.
    /// </summary>
    public void OnMatchStarted()
    {
        if (GameManager.BotEnabled)
            botChatAI.Initialize();
    }

    /// <summary>
    /// The emoticon goes to the opponent (the bot's server plays it for a bot) and shows on the page.
    /// </summary>
    public void SendEmoticon(Chat.ChatIDs emoticon)
    {
        if (!EmoticonsActive)
            return;

        req request = new req();
        request.type = req.type_enum.emoticon_event;
        request.chat_message_data = new chat_message();
        request.chat_message_data.user_id_to = Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer();
        request.chat_message_data.message_type = (int)emoticon;
        request.chat_message_data.message_category = (int)ChatCategories.Message_category_emoticon;
        ServerConnection.Instance.SendRequest(request, false, false);
        ChatPanel().ShowMessage(true, request.chat_message_data.message_type);

        if (GameManager.BotEnabled)
        {
            botChatAI.SetLastPlayerMessage(request.chat_message_data.message_type);
            botChatAI.SetResponseTimer();
        }
    }

    /// <summary>
    /// The opponent's message shows on the page, when the chat or the emoticons it belongs to are on.
    /// </summary>
    public void OnChatMessageReceived(chat_message_notification message)
    {
        bool isEmoticon = message.message_category == (int)ChatCategories.Message_category_emoticon;
        if (isEmoticon ? EmoticonsActive : ChatActive)
            ChatPanel().ShowMessage(false, message.message_type);
    }

    private UIChatPanel ChatPanel()
    {
        return UIRoot.Instance.IngamePage.GetComponentInChildren<UIChatPanel>(true);
    }

    void Update()
    {
        if (!GameManager.BotEnabled || !UIRoot.Instance.IngamePage.gameObject.activeInHierarchy || !botChatAI.CanBotChat)
            return;

        UIIngamePage page = UIRoot.Instance.IngamePage;
        chat_message_notification message = botChatAI.GetChatMessage(GameManager.Instance.CurrentGameplay, page.OpponentHits > page.PlayerHits);
        if (message != null)
            OnChatMessageReceived(message);
    }
}
