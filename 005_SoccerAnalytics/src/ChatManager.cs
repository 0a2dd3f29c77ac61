/// <summary>
/// In-match chat between the two players; chat and emoticons can each be switched off by
/// configuration.
/// </summary>
public class ChatManager : Manager<ChatManager>
{
    public enum ChatCategories
    {
        Message_category_emoticon,
        Message_category_penalty_kick,
        Message_category_shootout
    }

    public bool ChatActive { get; private set; }
    public bool EmoticonsActive { get; private set; }

    public void RefreshActiveFlags()
    {
        ChatActive = ConfigurationManager.Instance.GetGeneralParameter("chatEnabled", true);
        EmoticonsActive = ConfigurationManager.Instance.GetGeneralParameter("chatEmoticonsEnabled", true);
    }
}
