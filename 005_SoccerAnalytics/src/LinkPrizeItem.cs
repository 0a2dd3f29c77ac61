/*
 * Shows a prize balloon that turns toward a given object and displays a sprite and quantity for a
 * prize id. It can also shrink away and hide itself. Setup runs Initialize on first use, which
 * builds the id-to-sprite lookup and fetches the Billboard component. AnimateTaking then starts a
 * coroutine that scales from the scale set in Setup down to zero. desiredScaleVector is only set
 * in Setup, so AnimateTaking relies on Setup having run first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class LinkPrizeItem : MonoBehaviour 
{
	[System.Serializable]
	public class PrizeIdToSprite
	{
		public string prizeId;
		public Sprite sprite;
	}

	public Image IconImage;
	public Text QuantityText;

	public GameObject imageLeft;
	public GameObject imageRight;

	public float desiredScale;
    
    public Animator myAnimator;
    public RectTransformPositionByDimension balloonPosition;
	[SerializeField]
	public List<PrizeIdToSprite> prizesToSprites;
	private bool initialized;
	private Vector3 desiredScaleVector;
	private Dictionary<string, Sprite> allSprites;

	private Billboard billboarder;

	public void Initialize()
	{
		
		billboarder = GetComponent<Billboard> ();
		allSprites = new Dictionary<string, Sprite> ();
		for (int i = 0; i < prizesToSprites.Count; i++) 
		{
			// Assigning through the indexer means a repeated prizeId keeps the last sprite in the
			// list instead of throwing.
			allSprites [prizesToSprites [i].prizeId] = prizesToSprites [i].sprite;
		}

		initialized = true;

	}

	public void Setup (string prizeId, string quantity, bool isLeft, GameObject transformToFollow, float startAnimationNormalizedTime)
	{

		if (!initialized) 
		{
			Initialize ();
		}

		desiredScaleVector = new Vector3 (desiredScale, desiredScale, desiredScale);
		transform.localScale = desiredScaleVector;
		billboarder.camera = transformToFollow;
        if (myAnimator != null)
        {
            myAnimator.Play("PrizeBalloonAnimation", 0, startAnimationNormalizedTime);
        }

		// An unknown prizeId leaves the icon and quantity text as they were.
		if (allSprites.ContainsKey (prizeId)) 
		{
			IconImage.sprite = allSprites [prizeId];
			QuantityText.text = "x" + quantity;
		}
        
        // isLeft picks the anchor side and which one of the two side images is active.
        if (isLeft)
        {
            balloonPosition.anchorSide = RectTransformPositionByDimension.AnchorSide.Left;
            imageLeft.SetActive(true);
            imageRight.SetActive(false);
        }
        else
        {
            balloonPosition.anchorSide = RectTransformPositionByDimension.AnchorSide.Right;
            imageLeft.SetActive(false);
            imageRight.SetActive(true);
        }
	}

	public void AnimateTaking (float duration)
	{
		StartCoroutine (AnimateTakingCoroutine (duration));
	}

	private IEnumerator AnimateTakingCoroutine (float duration)
	{
		float t = 0f;
		GameAudioManager.Instance.PlaySound ("menu_career_bonuspath", false);
		while (t < duration) 
		{
			if (t >= duration) 
			{
				transform.localScale = Vector3.zero;
			} 
			else 
			{
				// Scale falls linearly. At t equal to half the duration it is half of desiredScale
				// on each axis.
				transform.localScale = Vector3.Lerp (desiredScaleVector, Vector3.zero, (float)t / duration);
			}
				
			yield return null;

			// t grows only after the yield, so the first frame shows the full scale. A duration of
			// zero or less skips the loop and hides the object at once.
			t += TimeManager.deltaTime;
		}
			
		gameObject.SetActive (false);
	}
}
