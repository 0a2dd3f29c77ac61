/*
 * Captures one incentivization popup outcome. Click and dismiss both record type and placement,
 * and they differ only in isClicked. A later call overwrites an earlier one until Clear runs.
 */
namespace SoccerAnalytics.EventsData
{
	public class IncentivizationData
	{
		public bool isClicked { get; private set; }

		public string placement { get; private set; }
		public string type { get; private set; }

		public IncentivizationData()
		{
			Clear();
		}

		public void Clear()
		{
			isClicked = false;
			placement = string.Empty;
			type = string.Empty;
		}

		public void OnIncentivizationPopupClick(string type, string placement)
		{
			isClicked = true;
			this.type = type;
			this.placement = placement;
		}

		public void OnIncentivizationPopupDismiss(string type, string placement)
		{
			isClicked = false;
			this.type = type;
			this.placement = placement;
		}
	}
}
