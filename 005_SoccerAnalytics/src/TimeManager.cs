using UnityEngine;

public class TimeManager : MonoBehaviour
{
	public static TimeManager Instance;

	public TimeSource MasterSource = new TimeSource();

	/// <summary>
	/// Throws NullReferenceException until a TimeManager has run Awake.
	/// </summary>
	public static float time
	{
		get { return Instance.MasterSource.TotalTime; }
	}

	public static float deltaTime
	{
		get { return Instance.MasterSource.DeltaTime; }
	}

	private void Awake()
	{
		Instance = this;
		// Copied once; later changes to Time.maximumDeltaTime are not followed.
		MasterSource.maxDeltaTime = Time.maximumDeltaTime;
	}

	private void Update()
	{
		MasterSource.Update(Time.deltaTime);
	}
}
