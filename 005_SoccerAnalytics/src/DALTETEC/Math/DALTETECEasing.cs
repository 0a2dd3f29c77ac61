namespace DALTETEC.Math
{
	/// <summary>
	/// Easing curves over a duration: t is the time elapsed, b the start value, c the change and
	/// d the duration, so t = 0 gives b and t = d gives b + c.
	/// </summary>
	public static class DALTETECEasing
	{
		public static float EaseInQuad(float t, float b, float c, float d)
		{
			t /= d;
			return c * t * t + b;
		}

		public static float EaseOutQuad(float t, float b, float c, float d)
		{
			t /= d;
			return -c * t * (t - 2f) + b;
		}

		public static float EaseOutCubic(float t, float b, float c, float d)
		{
			t = t / d - 1f;
			return c * (t * t * t + 1f) + b;
		}

		public static float EaseOutQuint(float t, float b, float c, float d)
		{
			t = t / d - 1f;
			return c * (t * t * t * t * t + 1f) + b;
		}

		public static float EaseOutBounce(float t, float b, float c, float d)
		{
			t /= d;
			if (t < 1f / 2.75f)
				return c * (7.5625f * t * t) + b;
			if (t < 2f / 2.75f)
			{
				t -= 1.5f / 2.75f;
				return c * (7.5625f * t * t + 0.75f) + b;
			}
			if (t < 2.5f / 2.75f)
			{
				t -= 2.25f / 2.75f;
				return c * (7.5625f * t * t + 0.9375f) + b;
			}
			t -= 2.625f / 2.75f;
			return c * (7.5625f * t * t + 0.984375f) + b;
		}

		public static float EaseInBounce(float t, float b, float c, float d)
		{
			return c - EaseOutBounce(d - t, 0f, c, d) + b;
		}
	}
}
