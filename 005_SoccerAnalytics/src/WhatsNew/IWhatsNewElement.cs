namespace WhatsNew
{
	/// <summary>
	/// A header element of the what's new popup that takes the extra data of its rules entry.
	/// </summary>
	public interface IWhatsNewElement
	{
		void Setup(string extraData);
	}
}
