using System;

namespace WhatsNew
{
	public static class WhatsNewData
	{
		/// <summary>
		/// The action of the popup's button: going to the rules' page, or none.
		/// </summary>
		public static Action GetButtonActionByRules(WhatsNewConfigRulesData rules)
		{
			if (string.IsNullOrEmpty(rules.buttonActionPage))
			{
				return null;
			}
			string page = rules.buttonActionPage;
			return () => UIManager.Instance.GoToPage(page);
		}
	}
}
