using System;
using System.Collections.Generic;
using Mit_Facebook.Utils;
using soccer;
using UnityEngine;

/// <summary>
/// Gifts between Facebook friends: the gifts received, the requests friends made and the requests
/// suggested to the player, and when a gift or a request was last sent to each friend. A gift or
/// request to the same friend waits CooldownSeconds. Each accept or send runs as a flow that the
/// subclass hears begin and end.
/// </summary>
public abstract class GiftsManager : MonoBehaviour
{
	public enum Flow
	{
		AcceptGift,
		AcceptGiftAndReturn,
		AcceptGiftRequest,
		AcceptGiftRequestSuggestion,
		AcceptAll,
		SendGifts
	}

	/// <summary>
	/// A gift, or a request for one, and the friend on the other side.
	/// </summary>
	public class Gift
	{
		public FacebookUser CoreDetails;
		public bool IsSuggestedGift;
	}

	protected static GiftsManager instance = null;

	public static GiftsManager Instance
	{
		get { return instance; }
	}

	private List<Gift> receivedGifts = new List<Gift>();
	private List<Gift> giftRequests = new List<Gift>();
	private Flow currentFlow;
	private List<string> currentFlowUserIds = new List<string>();
	private int pendingResults;
	private bool currentFlowSucceeded;
	private Dictionary<string, DateTime> lastGiftSentTimeByUserId = new Dictionary<string, DateTime>();
	private Dictionary<string, DateTime> lastGiftRequestSentTimeByUserId = new Dictionary<string, DateTime>();

	protected abstract int CooldownSeconds { get; }

	protected abstract void RequestUiRefresh();

	protected abstract void OnGiftAlreadyConsumed();

	protected abstract void OnFlowBegin(Flow flow);

	protected abstract void OnFlowEnd(Flow flow, bool success);

	/// <summary>
	/// Collecting flows bring currency in: accepting received gifts, alone or all at once.
	/// </summary>
	public static bool IsACollectingFlow(Flow flow)
	{
		return flow == Flow.AcceptGift || flow == Flow.AcceptGiftAndReturn || flow == Flow.AcceptAll;
	}

	protected void Awake()
	{
		instance = this;
	}

	public List<Gift> GetAllReceivedGifts()
	{
		return new List<Gift>(receivedGifts);
	}

	/// <summary>
	/// Requests from friends who can be sent a gift now.
	/// </summary>
	public List<Gift> GetAllFulfillableGiftRequests()
	{
		return giftRequests.FindAll(gift => CanSendGiftToUser(gift.CoreDetails.Id));
	}

	/// <summary>
	/// Friends who play, have neither asked for a gift nor sent one, and can be sent one now.
	/// </summary>
	public List<Gift> GetAllFulfillableGiftSuggestedRequests()
	{
		List<Gift> suggested = new List<Gift>();
		foreach (friend_info friend in PlayWithFriendsManager.Instance.GetFriendsList())
		{
			string id = friend.user_id;
			if (CanSendGiftToUser(id) && !giftRequests.Exists(gift => gift.CoreDetails.Id == id) && !receivedGifts.Exists(gift => gift.CoreDetails.Id == id))
			{
				Gift gift = new Gift();
				gift.CoreDetails = new FacebookUser(id, friend.display_name);
				gift.IsSuggestedGift = true;
				suggested.Add(gift);
			}
		}
		return suggested;
	}

	public bool CanSendGiftToUser(string userId)
	{
		return IsOutOfCooldown(lastGiftSentTimeByUserId, userId);
	}

	public bool CanSendGiftRequestToUser(string userId)
	{
		return IsOutOfCooldown(lastGiftRequestSentTimeByUserId, userId);
	}

	private bool IsOutOfCooldown(Dictionary<string, DateTime> lastSentTimeByUserId, string userId)
	{
		DateTime lastSentTime;
		return !lastSentTimeByUserId.TryGetValue(userId, out lastSentTime) || (DateTime.UtcNow - lastSentTime).TotalSeconds >= CooldownSeconds;
	}

	/// <summary>
	/// The gifts and requests kept for the player, and the times the player last gave or asked to each friend.
	/// </summary>
	public void OnSessionStateReceived(session_state data, bool userChanged)
	{
		// The answers of a flow cut by the lost session will not come.
		pendingResults = 0;
		if (userChanged)
		{
			lastGiftSentTimeByUserId.Clear();
			lastGiftRequestSentTimeByUserId.Clear();
		}
		receivedGifts = data.last_received_gifts.ConvertAll(ToGift);
		giftRequests = data.last_received_gift_requests.ConvertAll(ToGift);
		foreach (gifting_exchange sent in data.last_sent_gifts)
		{
			lastGiftSentTimeByUserId[sent.other_party.user_id] = FromUnixSeconds(sent.timestamp);
		}
		foreach (gifting_exchange sent in data.last_sent_gift_requests)
		{
			lastGiftRequestSentTimeByUserId[sent.other_party.user_id] = FromUnixSeconds(sent.timestamp);
		}
		RequestUiRefresh();
	}

	private static Gift ToGift(gifting_exchange exchange)
	{
		Gift gift = new Gift();
		gift.CoreDetails = new FacebookUser(exchange.other_party.user_id, exchange.other_party.display_name);
		return gift;
	}

	private static DateTime FromUnixSeconds(ulong seconds)
	{
		return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds);
	}

	public void SendGifts(List<string> userIds)
	{
		if (BeginFlow(Flow.SendGifts, userIds))
		{
			SendGiftAction(gift_action.action_enum.SEND, userIds);
		}
	}

	public void AcceptGift(string userId)
	{
		if (BeginFlow(Flow.AcceptGift, new List<string> { userId }))
		{
			SendGiftAction(gift_action.action_enum.ACCEPT, currentFlowUserIds);
		}
	}

	/// <summary>
	/// The gift is taken and one goes back to its sender.
	/// </summary>
	public void AcceptGiftAndReturn(string userId)
	{
		if (BeginFlow(Flow.AcceptGiftAndReturn, new List<string> { userId }))
		{
			SendGiftAction(gift_action.action_enum.ACCEPT, currentFlowUserIds);
			SendGiftAction(gift_action.action_enum.SEND, currentFlowUserIds);
		}
	}

	public void AcceptGiftRequest(string userId)
	{
		if (BeginFlow(Flow.AcceptGiftRequest, new List<string> { userId }))
		{
			SendGiftAction(gift_action.action_enum.SEND, currentFlowUserIds);
		}
	}

	public void AcceptGiftRequestSuggestion(string userId)
	{
		if (BeginFlow(Flow.AcceptGiftRequestSuggestion, new List<string> { userId }))
		{
			SendGiftAction(gift_action.action_enum.SEND, currentFlowUserIds);
		}
	}

	/// <summary>
	/// Every gift received is taken and every request that can be is answered.
	/// </summary>
	public void AcceptAll()
	{
		List<string> senders = receivedGifts.ConvertAll(gift => gift.CoreDetails.Id);
		List<string> askers = GetAllFulfillableGiftRequests().ConvertAll(gift => gift.CoreDetails.Id);
		if (!BeginFlow(Flow.AcceptAll, senders))
		{
			return;
		}
		currentFlowUserIds.AddRange(askers);
		if (senders.Count > 0)
		{
			SendGiftAction(gift_action.action_enum.ACCEPT, senders);
		}
		if (askers.Count > 0)
		{
			SendGiftAction(gift_action.action_enum.SEND, askers);
		}
		if (pendingResults == 0)
		{
			EndFlow();
		}
	}

	// One flow at a time: a flow asked for while another runs is dropped.
	private bool BeginFlow(Flow flow, List<string> userIds)
	{
		if (pendingResults > 0)
		{
			return false;
		}
		currentFlow = flow;
		currentFlowUserIds = new List<string>(userIds);
		currentFlowSucceeded = true;
		OnFlowBegin(flow);
		return true;
	}

	private void SendGiftAction(gift_action.action_enum action, List<string> userIds)
	{
		pendingResults++;
		req request = new req();
		request.type = req.type_enum.gift_action_request;
		request.gift_action_request_data = new gift_action();
		request.gift_action_request_data.action = action;
		request.gift_action_request_data.user_ids.AddRange(userIds);
		ServerConnection.Instance.SendRequest(request, false, true);
	}

	/// <summary>
	/// The server's answer to a gift action: gifts taken leave the inbox, friends given to start their cooldown. A gift
	/// the server no longer keeps leaves the inbox too.
	/// </summary>
	public void OnGiftActionResult(gift_action_result result)
	{
		bool accepting = result.action == gift_action.action_enum.ACCEPT;
		if (result.result == gift_action_result.result_enum.ALREADY_CONSUMED)
		{
			receivedGifts.RemoveAll(gift => currentFlowUserIds.Contains(gift.CoreDetails.Id));
			OnGiftAlreadyConsumed();
		}
		foreach (string userId in result.user_ids)
		{
			if (accepting)
			{
				receivedGifts.RemoveAll(gift => gift.CoreDetails.Id == userId);
				SoccerAnalyticsEvents.Instance.OnAcceptingGift(false, (uint)result.amount);
			}
			else
			{
				lastGiftSentTimeByUserId[userId] = DateTime.UtcNow;
				giftRequests.RemoveAll(gift => gift.CoreDetails.Id == userId);
			}
		}
		if (!accepting && result.user_ids.Count > 0)
		{
			ReportSent(result.user_ids.Count);
		}
		currentFlowSucceeded &= result.result == gift_action_result.result_enum.SUCCESS;
		pendingResults--;
		if (pendingResults == 0)
		{
			EndFlow();
		}
	}

	private void ReportSent(int count)
	{
		if (currentFlow == Flow.AcceptGiftRequest || currentFlow == Flow.AcceptAll)
		{
			SoccerAnalyticsEvents.Instance.OnAcceptingRequests(count);
		}
		else if (currentFlow == Flow.AcceptGiftRequestSuggestion)
		{
			SoccerAnalyticsEvents.Instance.OnSendingSuggestedGifts(count);
		}
		SoccerAnalyticsEvents.Instance.OnSendingGifts(count);
	}

	private void EndFlow()
	{
		OnFlowEnd(currentFlow, currentFlowSucceeded);
	}
}
