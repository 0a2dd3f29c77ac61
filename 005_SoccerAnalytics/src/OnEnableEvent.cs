using System;
using UnityEngine;

public class OnEnableEvent : MonoBehaviour
{
	public event Action<GameObject> OnObjectEnable;

	/// <summary>
	/// Raised on every enable. A subscriber added later misses the earlier ones.
	/// </summary>
	private void OnEnable()
	{
		if (OnObjectEnable != null)
			OnObjectEnable(gameObject);
	}
}
