using System.Collections.Generic;

/// <summary>
/// A bag won outside the shop (lucky shot, video ads), opened at once on the bag page.
/// </summary>
public class SpinAndWinBagReward
{
	public List<BagsProduct> products;
	public bool IsTimed;
	public BagData.BagCategory bagCategory;
}
