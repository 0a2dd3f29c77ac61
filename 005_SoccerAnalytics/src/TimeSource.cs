public class TimeSource
{
	public float TimeMultiplier = 1f;
	public float maxDeltaTime = float.MaxValue;
	public bool IsPaused;

	public float TotalTime { get; private set; }

	public float DeltaTime { get; private set; }

	public void Update(float deltaTime)
	{
		// For example, 0.02 s at a multiplier of 2 gives 0.04, then capped at maxDeltaTime; paused
		// frames add nothing.
		DeltaTime = IsPaused ? 0f : System.Math.Min(deltaTime * TimeMultiplier, maxDeltaTime);
		TotalTime += DeltaTime;
	}
}
