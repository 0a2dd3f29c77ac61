/*
 * Hands out info balloons of two kinds, UI image and world-space sprite, from separate queues. A
 * balloon is created only when its queue is empty. It goes back into its queue through its
 * onDisable callback, so callers never return balloons themselves and only need to disable them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InfoBalloonShower : Manager<InfoBalloonShower> {

	public InfoBalloonImage imagePrefab;
	public InfoBalloonSprite spritePrefab;
	Queue<InfoBalloonImage> imageBalloonPool;
	Queue<InfoBalloonSprite> spriteBalloonPool;

	void Awake()
	{
		imageBalloonPool = new Queue<InfoBalloonImage> ();
		spriteBalloonPool = new Queue<InfoBalloonSprite> ();
	}

	InfoBalloonSprite GetSpriteBallonFromPool(){
		if (spriteBalloonPool.Count <= 0) {
			InfoBalloonSprite balloon = Instantiate (spritePrefab);
			// The handler is subscribed once, at creation, and it queues the balloon again each
			// time the balloon is disabled.
			balloon.onDisable += OnSpriteBalloonDisable;
			spriteBalloonPool.Enqueue(balloon);
		}

		// A newly created balloon is queued and then dequeued at once, so both paths return
		// through Dequeue.
		return spriteBalloonPool.Dequeue ();
	}

	InfoBalloonImage GetImageBallonFromPool(){
		if (imageBalloonPool.Count <= 0) {
			InfoBalloonImage balloon = Instantiate (imagePrefab);
			balloon.onDisable += OnImageBalloonDisable;
			imageBalloonPool.Enqueue(balloon);
		}

		return imageBalloonPool.Dequeue ();
	}

	void OnSpriteBalloonDisable(InfoBalloonSprite image){
		spriteBalloonPool.Enqueue (image);
	}

	void OnImageBalloonDisable(InfoBalloonImage image){
		imageBalloonPool.Enqueue (image);
	}

	public InfoBalloonImage ShowUiInfoBalloon(string text, RectTransform anchoredObj, Transform parent, Vector2 anchorPivot, Vector2 offset, bool upsideDown = false)
	{
		InfoBalloonImage imageBalloon = GetImageBallonFromPool ();
		// Activating the balloon first runs its OnEnable, which starts the show animation before
		// Setup positions it.
		imageBalloon.gameObject.SetActive (true);
		imageBalloon.Setup (text, anchoredObj, parent, anchorPivot, offset, upsideDown);
		return imageBalloon;
	}

	public InfoBalloonSprite ShowSpriteInfoBalloon(string text, Vector3 worldPos, bool upsideDown)
	{
		InfoBalloonSprite spriteBalloon = GetSpriteBallonFromPool ();
		spriteBalloon.gameObject.SetActive (true);
		spriteBalloon.Setup (text, worldPos, upsideDown);
		return spriteBalloon;
	}

	public InfoBalloonSprite ShowSpriteInfoBalloon(string text,  Renderer anchoredObj, Vector3 anchorPivot, Vector3 offset, bool upsideDown)
	{
		InfoBalloonSprite spriteBalloon = GetSpriteBallonFromPool ();
		spriteBalloon.gameObject.SetActive (true);
		spriteBalloon.Setup (text, anchoredObj, anchorPivot, offset, upsideDown);
		return spriteBalloon;
	}


}
