/*
 * Switches a UI title between small and big layouts: SetAspect shows the background only when big,
 * and sets the title's height and text scale from the matching inspector values while keeping its
 * width.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiAspectTitle : MonoBehaviour {

	public GameObject background;
	public float sizeSmall;
	public float sizeBig;
	public Text titleText;
	public float textScaleSmall;
	public float textScaleBig;

	private RectTransform myRectTransform;

	public void SetAspect(bool bigAspect)
	{
		if (this.myRectTransform == null)
		{
			// Looked up on the first call and reused afterwards.
			this.myRectTransform = this.transform as RectTransform;
		}

		this.background.SetActive(bigAspect);

		if (bigAspect)
		{
			this.myRectTransform.sizeDelta = new Vector2(this.myRectTransform.sizeDelta.x, this.sizeBig);

			this.titleText.rectTransform.localScale = new Vector3(this.textScaleBig, this.textScaleBig, 1);
		}
		else
		{
			this.myRectTransform.sizeDelta = new Vector2(this.myRectTransform.sizeDelta.x, this.sizeSmall);

			this.titleText.rectTransform.localScale = new Vector3(this.textScaleSmall, this.textScaleSmall, 1);
		}
	}

	public void SetText(string content)
	{
		this.titleText.text = content;
	}
}
