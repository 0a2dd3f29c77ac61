/// <summary>
/// One row of the gifts inbox: a received gift to accept, to accept and return, or a friend's
/// request to send a gift to.
/// </summary>
public class UIGiftData
{
	public enum GiftType
	{
		GIFT_TO_ACCEPT,
		GIFT_TO_ACCEPT_AND_RETURN,
		GIFT_TO_SEND
	}

	public GiftsManager.Gift giftData;
	public GiftType giftType;
}
