using UnityEngine;

public static class InputUtils
{
	// Touch distances are measured in screen heights, so a swipe means the same on any screen.
	public static float screenToUnits
	{
		get { return 1f / Screen.height; }
	}
}
