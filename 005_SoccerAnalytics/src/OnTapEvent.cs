using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Raises onTap when the object is tapped, while the component is enabled.
/// </summary>
public class OnTapEvent : MonoBehaviour
{
	public UnityEvent onTap = new UnityEvent();

	public void OnTap()
	{
		if (enabled)
			onTap.Invoke();
	}
}
