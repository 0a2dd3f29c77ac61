/*
 * Plain data holder pairing a ball category with a bonus kind, level and value arrays, a step and
 * a maximum.
 */
using static BallJsonData;
public class BallCategoryBonus
{
	/// <summary>
	/// Explicit numbers keep stored integer values stable if members are reordered.
	/// </summary>
	public enum BallBonusType
	{
		none = 0,
		coins = 1,
		xp = 2,
		loss = 3,
		winnings = 4,
	}

	public BallCategory Category;
	public BallBonusType prize;

	public float[] levels;
	public float[] values;

	public float Step = 1;
	public float MaxValue = 5;

}
