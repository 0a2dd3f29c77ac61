/// <summary>
/// Placeholder product of a random reward: what kind of item it stands for and its rarity.
/// </summary>
public class FakeProductData
{
	public enum FakeProductType
	{
		ball,
		skill,
		item
	}

	public enum FakeProductFilter
	{
		none,
		common,
		premium,
		vip
	}

	public FakeProductType type;
	public FakeProductFilter filter;

	/// <summary>
	/// Placeholders are dictionary keys of the random rewards received, so two with the same type
	/// and filter are the same key.
	/// </summary>
	public override bool Equals(object obj)
	{
		FakeProductData other = obj as FakeProductData;
		return other != null && other.type == type && other.filter == filter;
	}

	public override int GetHashCode()
	{
		return (int)type * 16 + (int)filter;
	}
}
