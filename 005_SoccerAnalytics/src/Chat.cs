/*
 * Declares two enums with fixed numeric values: chat categories coded 22 and 33, and message IDs
 * where chats run 1 to 20 and emoticons start at 100.
 */
using UnityEngine;


public static class Chat
{
    public enum ChatCategories
    {
        Chat = 22,
        Emoticon = 33
    }

    public enum ChatIDs
    {
        invalid = -1,
        chat_1 = 1,
        chat_2 = 2,
        chat_3 = 3,
        chat_4 = 4,
        chat_5 = 5,
        chat_6 = 6,
        chat_7 = 7,
        chat_8 = 8,
        chat_9 = 9,
        chat_10 = 10,
        chat_11 = 11,
        chat_12 = 12,
        chat_13 = 13,
        chat_14 = 14,
        chat_15 = 15,
        chat_16 = 16,
        chat_17 = 17,
        chat_18 = 18,
        chat_19 = 19,
        chat_20 = 20,
        /// <summary>
        /// Emoticon IDs skip from 20 to 100, so chat and emoticon values never overlap.
        /// </summary>
        emoticon_smile = 100,
        emoticon_angry = 101,
        emoticon_cry = 102,
        emoticon_wink = 103
    }
}
