namespace DALTETEC.Math
{
	public static class Easing
	{
		public static float Ease(EaseType easeType, float t, float b, float c, float d)
		{
			switch (easeType)
			{
				case EaseType.EaseOutQuad:
					return DALTETECEasing.EaseOutQuad(t, b, c, d);
				case EaseType.EaseOutCubic:
					return DALTETECEasing.EaseOutCubic(t, b, c, d);
				case EaseType.EaseOutQuint:
					return DALTETECEasing.EaseOutQuint(t, b, c, d);
				case EaseType.EaseInBounce:
					return DALTETECEasing.EaseInBounce(t, b, c, d);
				case EaseType.EaseOutBounce:
					return DALTETECEasing.EaseOutBounce(t, b, c, d);
				// EaseInQuad lands here, and so does any value cast from an int outside the enum.
				default:
					return DALTETECEasing.EaseInQuad(t, b, c, d);
			}
		}
	}
}
