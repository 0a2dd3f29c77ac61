using UnityEngine;
using UnityEngine.UI;

public class UIWaitingPanel : MonoBehaviour
{
	public Text tfMessage;
	public GameObject content;

	private bool blockInput;
	private float showTime;
	private float removeTime;

	/// <summary>
	/// The message appears after delay seconds; with a timeout the panel removes itself once it
	/// has been up that long.
	/// </summary>
	public void Setup(string message, bool blockInput, float delay, int timeout = 0)
	{
		tfMessage.text = message;
		this.blockInput = blockInput;
		showTime = Time.time + delay;
		removeTime = timeout > 0 ? Time.time + timeout : -1f;
		content.SetActive(delay <= 0f);
	}

	/// <summary>
	/// The back key is swallowed while the panel waits; it closes the panel only when the wait
	/// does not block input.
	/// </summary>
	public void OnBackButton()
	{
		if (!blockInput)
			UIRoot.Instance.RemoveWaitingPanel();
	}

	private void Update()
	{
		if (!content.activeSelf && Time.time >= showTime)
			content.SetActive(true);

		if (removeTime > 0f && Time.time >= removeTime)
		{
			removeTime = -1f;
			UIRoot.Instance.RemoveWaitingMiniPanel();
		}
	}
}
