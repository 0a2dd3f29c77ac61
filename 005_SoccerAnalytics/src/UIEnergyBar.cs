/*
 * Drives a vertical power bar and a separate best-shot marker. UpdatePowerBar clamps its input to
 * 0–1 and sets the bar's height between minBarH and maxBarH. SetBestShotIndicator moves the
 * marker's local y along a fixed linear range. Awake reads shotBarRectTransform, so that field
 * must be assigned in the scene.
 */
using UnityEngine;

public class UIEnergyBar : MonoBehaviour {
	//============================================================
	// Public Parameters
	//============================================================
	public RectTransform shotBarRectTransform;
	public Transform bestShotIndicator;

	//============================================================
	// Protected Parameters
	//============================================================
	protected float minBarH = 3f;
	protected float maxBarH = 463f;

	protected float redArrowMaxHeight;

	[System.NonSerialized]public float value;

	//============================================================
	// MonoBehaviour Functions
	//============================================================
	void Awake() {
		Rect r = shotBarRectTransform.rect;
		// Adds the absolute values of both edges: yMin -10 and yMax 40 give 50. This equals the
		// rect's height only when the rect spans its pivot.
		redArrowMaxHeight = Mathf.Abs(r.yMin) + Mathf.Abs(r.yMax);
	}

	public void UpdatePowerBar(float val) {
		value = Mathf.Clamp01(val);
		// Only the height changes and the width is kept: val 0.5 gives 3 + 460*0.5 = 233, and val
		// 2 is clamped to 1, giving 463.
		shotBarRectTransform.sizeDelta = new Vector2(shotBarRectTransform.sizeDelta.x, minBarH + (maxBarH-minBarH)*value);
	}

	public void SetBestShotIndicator(float h) {
		// h is not clamped: h 0 gives -230, 0.5 gives 0, 1 gives 230, and values outside 0–1 move
		// the marker past that range.
		float new_y = (-230f) + h*460f;
		bestShotIndicator.localPosition = new Vector3(bestShotIndicator.localPosition.x, new_y, bestShotIndicator.localPosition.z);
	}
	
}
