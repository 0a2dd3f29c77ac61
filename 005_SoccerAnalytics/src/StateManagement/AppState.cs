namespace StateManagement
{
	/// <summary>
	/// A major State plus a free string naming the minor one.
	/// </summary>
	public class AppState
	{
		public State MajorState;
		public string MinorState;

		public AppState(State majorState, string minorState)
		{
			MajorState = majorState;
			MinorState = minorState;
		}
	}
}
