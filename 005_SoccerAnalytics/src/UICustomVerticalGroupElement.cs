/*
 * Holds one layout element's configured minimum and maximum height and caches its RectTransform in
 * Awake, for UICustomVerticalGroup to resize and position.
 */
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
public class UICustomVerticalGroupElement : MonoBehaviour
{
	[SerializeField]
	private float maxHeight;
	[SerializeField]
	private float minHeight;
	private RectTransform rt;

	public float MaxHeight
	{
		get
		{
			return maxHeight;
		}
	}

	public float MinHeight
	{
		get
		{
			return minHeight;
		}
	}

	public RectTransform Rt
	{
		get
		{
			return rt;
		}
	}

	private void Awake()
	{
		rt = GetComponent<RectTransform>();
	}
}
