/// <summary>
/// A shop deal purchase sent to the server; while one waits for its response, the back key is not
/// handled.
/// </summary>
public static class OnShopDealPurchaseRequest
{
	public static bool IsWaitingForResponse;
}
