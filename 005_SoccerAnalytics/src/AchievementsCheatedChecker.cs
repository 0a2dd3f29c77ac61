/*
 * IsCheated reports every achievement as not cheated, ignoring its argument.
 */
using System;

public static class AchievementsCheatedChecker
{
	public static Boolean IsCheated(Achievement pAchi)
	{
		return false;
	}
}
