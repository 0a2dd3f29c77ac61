using UnityEngine;

namespace SoccerAnalytics.EventsData
{
	/// <summary>
	/// Tracks one customisation visit; duration holds the start time while inside and the elapsed
	/// time only after OnExit.
	/// </summary>
	public class CustomizationData
	{
		public string placement { get; private set; }
		public string category { get; private set; }
		public float duration { get; private set; }
		public bool isInCustomization { get; private set; }

		public CustomizationData()
		{
			Clear();
		}

		public void Clear()
		{
			placement = string.Empty;
			category = string.Empty;

			// Setting the duration to 0 is important so we know if it has been calculated.
			duration = 0;

			isInCustomization = false;
		}

		public void OnEnter(string origin, string category)
		{
			Clear();
			ResetTimer();

			placement = origin;
			this.category = category;

			isInCustomization = true;
		}

		public void OnExit()
		{
			// Calculate the elapsed time
			duration = TimeManager.Instance.MasterSource.TotalTime - duration;
		}

		private void ResetTimer()
		{
			duration = TimeManager.Instance.MasterSource.TotalTime;
		}
	}
}
