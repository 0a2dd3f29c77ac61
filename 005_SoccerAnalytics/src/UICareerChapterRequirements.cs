/*
 * Shows how many stars a chapter requires, using a localized "requires" label and an "x"-prefixed
 * amount, each drawn twice as a text and a stroke copy under a "medals" child. Awake must run
 * before Setup, because Setup scales the labels from the size captured there.
 */
using UnityEngine;

public class UICareerChapterRequirements : MonoBehaviour {

	/// <summary>
	/// Scale of the "tfRequires" label as placed in the scene. Setup uses it as the base size for
	/// both label copies, so repeated Setup calls never shrink the label twice.
	/// </summary>
	Vector3 requiresScaleOrig;

	public UICareerChapterRequirements () {
	}

    public void Awake() {
		requiresScaleOrig = transform.Find("medals/tfRequires").localScale;
	}

	public void Setup(CareerChapterData chapterData) {
		// When no stars are required, nothing is changed, so the medals object keeps its current
		// active state.
		if (chapterData.thisSessionRequiredStars > 0) {
			string localePanel = LocalizationManager.Instance.GetLocaleString("menu_requires");
			// Labels longer than 11 characters are drawn at three quarters of the captured scale.
			// For example, a 14-character string gets 0.75 times the scale, while an 11-character
			// one keeps its original size.
			if (localePanel.Length > 11) {
				transform.Find ("medals/tfRequires").localScale = requiresScaleOrig * 0.75f;
				transform.Find ("medals/tfRequiresStroke").localScale = requiresScaleOrig * 0.75f;
			} else {
				transform.Find ("medals/tfRequires").localScale = requiresScaleOrig;
				transform.Find ("medals/tfRequiresStroke").localScale = requiresScaleOrig;
			}
			transform.Find("medals/tfRequires").GetComponent<TextMesh>().text = localePanel;
			transform.Find("medals/tfRequiresStroke").GetComponent<TextMesh>().text = localePanel;
			transform.Find("medals").gameObject.SetActive(true);
			transform.Find("medals/tfAmount").GetComponent<TextMesh>().text = "x" + chapterData.thisSessionRequiredStars.ToString();
			transform.Find("medals/tfAmountStroke").GetComponent<TextMesh>().text = "x" + chapterData.thisSessionRequiredStars.ToString();
		}
	}

}
