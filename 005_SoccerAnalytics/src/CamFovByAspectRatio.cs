using UnityEngine;

/// <summary>
/// Field-of-view settings chosen by screen aspect ratio.
/// </summary>
[System.Serializable]
public class CamFovByAspectRatio {

	/// <summary>
	///  This is the starting aspect ratio from which we may want to change the original FOV.
	/// </summary>
	public float startFromAspectRatio;

	public FovSet shootingRaceFovSet;
	public FovSet freeKicksFovSet;
	public PerfectTouchLengths perfectTouchLengths;
}
