/// <summary>
/// A kind of timed bag as the configuration describes it: its category, how long it takes to
/// open and what opening it at once costs.
/// </summary>
public class TimedBagData
{
	public int id;
	public BagData.BagCategory Category = BagData.BagCategory.timedCommon;
	/// <summary>
	/// Seconds the bag takes to open once started.
	/// </summary>
	public int openingTime;
	/// <summary>
	/// Hard currency to open the bag without waiting, before its timer starts.
	/// </summary>
	public int priceToOpen;

	public int MaxPriceToOpen()
	{
		return priceToOpen;
	}
}
