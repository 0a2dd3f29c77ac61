using UnityEngine;

public static class FloatExtensions
{
	/// <summary>
	/// Approximately allows a tiny tolerance, so very small values also count as zero.
	/// </summary>
	public static bool AlmostZero(this float value)
	{
		return Mathf.Approximately(value, 0f);
	}
}
