/*
 * Sizes this view-pager page to the rect from OnCreate, then on each show fills it with a kit's
 * banner prefab or a position status text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PagePrefabTest : ViewPagerPage
{
	public Text TextField;
	
	private RectTransform myRectTransform;

	public PagePrefabTest()
	{
	}

	public override void OnDestroy()
	{
	}

	public override void OnCreate(Rect rect)
	{
		myRectTransform = GetComponent<RectTransform>();
		myRectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, rect.width);
		myRectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, rect.height);
	}

	/// <summary>
	/// OnCreate must run first, since myRectTransform is only assigned there.
	/// </summary>
	public override void OnShowPage(int position, object data)
	{
		if (data is OfficialKitsManager.OfficialKitDescription)
		{
			RectTransform bannerPrefab = (data as OfficialKitsManager.OfficialKitDescription).bannerPrefab;
			if (bannerPrefab != null)
			{
				if (myRectTransform.childCount > 0)
				{
					// Clearing earlier children keeps a single banner when shown again.
					GameUtils.DestroyChildrenRecursive(myRectTransform, true);
				}
				RectTransform rectTransform = Instantiate<RectTransform>(bannerPrefab, myRectTransform);
				rectTransform.localPosition = Vector3.zero;
				rectTransform.localScale = Vector3.one;
			}
			else
			{
				TextField.text = position + " DOWNLOADING";
			}
		}
		else
		{
			// Null or non-kit data, e.g. position 3, shows "3 COMING SOON".
			TextField.text = position + " COMING SOON";
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
