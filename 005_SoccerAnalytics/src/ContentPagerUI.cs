/*
 * Animates a page change in a UI panel. The current view is rendered into a texture shown on the
 * shadow image, and the setup callback rebuilds the real content. The snapshot then slides out
 * while child slides in from the opposite side. One transition runs at a time and at most one more
 * is queued, so further requests made during that wait are dropped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ContentPagerUI : MonoBehaviour {

	public RectTransform child;
	public RectTransform shadow;
	public RectTransform pivot;

	protected Canvas canvas;
	protected Camera camera;
	protected RectTransform rectTrans;

	protected Coroutine changingPage;
	protected Coroutine waitChanginPage;

	protected OnSetupPage onSetup;

	protected Texture2D tex;
	protected Rect screenRect;

	protected RenderTexture renderTex;

	protected int index = 0;

	private void Awake() {
		rectTrans = GetComponent<RectTransform>();
		canvas = GameUtils.GetCanvas(this.rectTrans);
		camera = canvas.worldCamera;
		Vector3[] corners = new Vector3[4];
		rectTrans.GetWorldCorners(corners);
		for (int i = 0; i < 4; i++) {
			corners[i] = camera.WorldToScreenPoint(corners[i]);
		}
		// World corners come bottom-left, top-left, top-right, bottom-right, so corners 0 and 2
		// give the width and corners 0 and 1 give the height.
		screenRect = new Rect(corners[0].x, corners[0].y, corners[2].x - corners[0].x, corners[1].y - corners[0].y);
		renderTex = new RenderTexture(Screen.width, Screen.height, 16);
	}

	public void ChangePage(OnSetupPage onSetup, int pos) {
		if (changingPage == null) {
			// Moving to a lower position than index slides to the right, for example from index 3
			// to pos 1.
			changingPage = StartCoroutine(ChangePage(pos < index));
			this.onSetup = onSetup;
			index = pos;
		} else {
			if (waitChanginPage == null) {
				waitChanginPage = StartCoroutine(ChangePageDelayed(onSetup, pos));
			}
		}
	}

	private IEnumerator ChangePageDelayed(OnSetupPage onSetup, int pos) {
		yield return changingPage;
		changingPage = StartCoroutine(ChangePage(pos < index));
		this.onSetup = onSetup;
		index = pos;
		waitChanginPage = null;
		yield break;
	}

	private IEnumerator ChangePage(bool rightAnim) {
		// Waiting for the end of the frame lets the snapshot capture the fully drawn current page.
		yield return new WaitForEndOfFrame();

		camera.targetTexture = renderTex;
		camera.Render();
		camera.targetTexture = null;

		shadow.anchoredPosition = Vector2.zero;
		RectTransform shadowChildRect = shadow.GetChild(0).GetComponent<RectTransform>();
		RawImage shadowChildImg = shadow.GetChild(0).GetComponent<RawImage>();
		shadowChildRect.position = pivot.position;
		shadowChildRect.sizeDelta = new Vector2(pivot.rect.width, pivot.rect.height);
		shadowChildImg.texture = renderTex;
		shadowChildImg.color = Color.white;

		child.anchoredPosition = new Vector2((rightAnim) ? -rectTrans.rect.xMax : rectTrans.rect.xMax, 0);

		if (onSetup != null) {
			onSetup();
		}

		yield return null;

		float duration = 0.25f;
		float t = duration;
		// t counts down from 0.25 s, so 1 - t/duration rises from 0 toward 1; Lerp clamps the last
		// step, where t is already below zero.
		while (t >= 0) {
			t -= Time.smoothDeltaTime;

			if (rightAnim) {
				shadow.anchoredPosition = Vector2.Lerp(Vector2.zero, new Vector2(rectTrans.rect.xMax * 1.1f, 0), 1 - t / duration);
				child.anchoredPosition = Vector2.Lerp(new Vector2(-rectTrans.rect.xMax, 0), Vector2.zero, 1 - t / duration);
			} else {
				shadow.anchoredPosition = Vector2.Lerp(Vector2.zero, new Vector2(-rectTrans.rect.xMax * 1.1f, 0), 1 - t / duration);
				child.anchoredPosition = Vector2.Lerp(new Vector2(rectTrans.rect.xMax, 0), Vector2.zero, 1 - t / duration);
			}
			yield return null;
		}

		shadowChildImg.color = Color.clear;

		yield return null;
		changingPage = null;
		yield break;
	}

	public delegate void OnSetupPage();
}
