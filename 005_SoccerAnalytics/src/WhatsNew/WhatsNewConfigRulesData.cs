namespace WhatsNew
{
	/// <summary>
	/// One entry of the what's new rules: the popup's texts (locale ids), its optional header
	/// element, how it closes and the page its button leads to.
	/// </summary>
	public class WhatsNewConfigRulesData
	{
		public bool canClose;
		public string titleId;
		public string updateVersion;
		public string descriptionId;
		public string buttonId;
		public string headerPrefabName;
		public string extraDataElement;
		public bool showCollectParticles;
		public float secondsBeforePopupClosing;
		public bool fadeToBlackBeforeAction;
		/// <summary>
		/// Empty when the button only closes the popup.
		/// </summary>
		public string buttonActionPage;
	}
}
