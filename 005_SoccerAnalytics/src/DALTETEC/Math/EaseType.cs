namespace DALTETEC.Math
{
	/// <summary>
	/// Ease treats any value outside this list as EaseInQuad.
	/// </summary>
	public enum EaseType
	{
		EaseInQuad,
		EaseOutQuad,
		EaseOutCubic,
		EaseOutQuint,
		EaseInBounce,
		EaseOutBounce
	}
}
