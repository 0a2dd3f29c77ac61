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
	private List<Gift> suggestedGiftRequests = new List<Gift>();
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

	public List<Gift> GetAllFulfillableGiftSuggestedRequests()
	{
		return suggestedGiftRequests.FindAll(gift => CanSendGiftToUser(gift.CoreDetails.Id));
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

	public void OnSessionStateReceived(session_state data, bool userChanged)
	{
		throw new NotImplementedException();
	}

	public void SendGifts(List<string> userIds)
	{
		throw new NotImplementedException();
	}

	public void AcceptGift(string userId)
	{
		throw new NotImplementedException();
	}

	public void AcceptGiftAndReturn(string userId)
	{
		throw new NotImplementedException();
	}

	public void AcceptGiftRequest(string userId)
	{
		throw new NotImplementedException();
	}

	public void AcceptGiftRequestSuggestion(string userId)
	{
		throw new NotImplementedException();
	}

	public void AcceptAll()
	{
		throw new NotImplementedException();
	}
}
