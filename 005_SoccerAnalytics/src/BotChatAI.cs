/*
 * Decides whether a match bot posts a chat message and which one. Initialize resets the per-match
 * counters and may arm a start-of-match delay. SetResponseTimer may arm a shorter delay. Callers
 * poll CanBotChat and then call GetChatMessage. That method picks an emoticon or phrase id from
 * the static pools, based on the match outcome and gameplay type, and then disarms the timer. The
 * static pools and botChatProb are shared by every instance and must be filled before
 * GetChatMessage runs.
 */
using soccer;
using UnityEngine;

public class BotChatAI : MonoBehaviour
{
    public static int botChatProb;
    public static int[] wonEmoticons;
    public static int[] wonPhrasesFK;
    public static int[] wonPhrasesSR;
    public static int[] loseEmoticons;
    public static int[] losePhrasesFK;
    public static int[] losePhrasesSR;

    private float botCanChatTimer;
    private int chatResponse;
    /// <summary>
    /// Caps the messages per Initialize cycle: after three, GetChatMessage returns null.
    /// </summary>
    private int maxChatResponse = 3;
    private int previousResponse = -1;

    public bool CanBotChat
    {
        // A timer of -1 means disarmed; otherwise this turns true once the UI clock passes the
        // scheduled time.
        get { return this.botCanChatTimer > 0 && UIManager.Instance.UITimeSource.TotalTime > botCanChatTimer; }
    }

    public chat_message_notification GetChatMessage(GameManager.GameplayTypes gameplayType, bool botWon)
    {
        if (chatResponse >= maxChatResponse)
            return null;

        int[] msgArray = new int[0];
        // Range(0, 100) yields 0–99, so 51–99 choose an emoticon, which is 49 chances in 100.
        bool isEmoticon = UnityEngine.Random.Range(0, 100) > 50;

        if (botWon)
        {
            if (isEmoticon)
                msgArray = wonEmoticons;
            else
                msgArray = (gameplayType == GameManager.GameplayTypes.Penaltykick ? wonPhrasesFK : wonPhrasesSR);
        }
        else
        {
            if (isEmoticon)
                msgArray = loseEmoticons;
            else
                msgArray = (gameplayType == GameManager.GameplayTypes.Penaltykick ? losePhrasesFK : losePhrasesSR);
        }

        // With an empty pool, null is returned and the counter, timer and previous id stay
        // unchanged.
        if (msgArray.Length > 0)
        {
            chat_message_notification chat_notification = new chat_message_notification();
            chat_notification.user_id_from = "bot";
            ChatManager.ChatCategories categoryOfMessage = (gameplayType == GameManager.GameplayTypes.Penaltykick ? ChatManager.ChatCategories.Message_category_penalty_kick : ChatManager.ChatCategories.Message_category_shootout);
            chat_notification.message_category = isEmoticon ? (int)ChatManager.ChatCategories.Message_category_emoticon : (int)categoryOfMessage;
            chat_notification.message_type = msgArray[UnityEngine.Random.Range(0, msgArray.Length)];
            // A repeat of the last id is rerolled only once, so the same message can still come
            // twice.
            if (previousResponse != -1 && chat_notification.message_type == previousResponse)
                chat_notification.message_type = msgArray[UnityEngine.Random.Range(0, msgArray.Length)];
            previousResponse = chat_notification.message_type;
            chatResponse++;
            // Keeps CanBotChat false until SetResponseTimer or Initialize arms the timer again.
            botCanChatTimer = -1f;
            return chat_notification;
        }
        else
            return null;
    }

    public void Initialize()
    {
        botCanChatTimer = -1f;
        chatResponse = 0;
        previousResponse = -1;
        // For example, botChatProb 30 arms the timer on 30 of 100 rolls, with a 2–4 second delay.
        if (UnityEngine.Random.Range(0, 100) < BotChatAI.botChatProb)
            botCanChatTimer = UIManager.Instance.UITimeSource.TotalTime + UnityEngine.Random.Range(2f, 4f);
    }

    public void SetResponseTimer()
    {
        // The doubled chance means botChatProb 30 arms the timer 60% of the time, and 50 or more
        // always arms it.
        if (UnityEngine.Random.Range(0, 100) < BotChatAI.botChatProb * 2)
            botCanChatTimer = UIManager.Instance.UITimeSource.TotalTime + UnityEngine.Random.Range(0.5f, 3f);
    }

    public void SetLastPlayerMessage(int msg)
    {

    }

    private bool IsInArray(int value, int[] array)
    {
        if (array != null && array.Length > 0)
        {
            foreach (int tmp in array)
            {
                if (tmp == value)
                    return true;
            }
        }
        return false;
    }
}
