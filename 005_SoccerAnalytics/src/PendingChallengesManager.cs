/*
 * Remembers incoming friend match requests per opponent id until the player answers them, so that
 * one can still be accepted within a short time window. OnChallengeReceived stores only requests
 * that are not already accepting, replacing any earlier request from the same opponent.
 * HasPendingChallenge checks the age of an entry and evicts stale ones. AcceptPendingChallenge
 * runs the stored callback, and OnChallengeAccepted removes the entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class PendingChallengesManager : Manager<PendingChallengesManager>
{
    //save an challenge request from server, wait until user answer to the ui prompt
    private Dictionary<string, PlayWithFriendsManager.FriendsChallengesRequestData> challengesReceived;

    void Awake()
    {
        challengesReceived = new Dictionary<string, PlayWithFriendsManager.FriendsChallengesRequestData>();
    }

    public void OnChallengeReceived(PlayWithFriendsManager.FriendsChallengesRequestData data)
    {
        // A decline carries no matchRequestData, so it is never stored; only its opponent id is
        // read.
        bool isRequest = data.matchRequestData != null;
        string opponentId = GetOpponentId(data);
        
        if (isRequest)
        {
            if (!data.accepting)
            {
                if (!challengesReceived.ContainsKey(opponentId))
                {
                    challengesReceived.Add(opponentId, data);
                }
                else
                {
                    challengesReceived[opponentId] = data;
                }
            }
        }

    }

    public void OnChallengeAccepted(string opponentId)
    {
        if (challengesReceived.ContainsKey(opponentId))
        {
            challengesReceived.Remove(opponentId);
        }
    }

    public bool HasPendingChallenge(string friendId)
    {
        if (challengesReceived.ContainsKey(friendId))
        {
            // The timestamp difference is divided by 1000 and compared with 60. A difference of
            // 45000 gives 45.0, which is still valid; 61000 gives 61.0, which evicts the entry and
            // returns false.
            double timeDif = (PlayerData.Instance.currentServerUnixTimestamp - challengesReceived[friendId].receivedTime) / 1000.0;
            bool validChallenge = timeDif <= 60;
            if (!validChallenge)
            {
                challengesReceived.Remove(friendId);
                return false;
            }
            return validChallenge;
        }
        return false;
    }

    /// <summary>
    /// The entry stays stored after its callback runs. It is removed only by OnChallengeAccepted or
    /// by a later expiry check.
    /// </summary>
    public bool AcceptPendingChallenge(string friendId)
    {
        if(HasPendingChallenge(friendId))
        {
            // notify delegates
            if (challengesReceived[friendId].AcceptCallback != null)
			{
                challengesReceived[friendId].AcceptCallback(challengesReceived[friendId].matchRequestData);
			}
            return true;
        }
        return false;
    }

    private string GetOpponentId(PlayWithFriendsManager.FriendsChallengesRequestData friendsChallengesRequest)
    {
        return friendsChallengesRequest.matchRequestData != null ?
            friendsChallengesRequest.matchRequestData.opponent_id :
            friendsChallengesRequest.declinedData.opponent_id;
    }
}
