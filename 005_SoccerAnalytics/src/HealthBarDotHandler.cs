/*
 * Shows one health-bar dot by setting or animating the fill of a child ImageFillerAnimatorScript
 * and playing the matching Animator state, "Idle", "Lose" or "Refill". Each public method first
 * calls InitIfNeeded, so it can run before Start has cached the Animator.
 */
using UnityEngine;

public class HealthBarDotHandler : MonoBehaviour 
{
	private Animator myAnimator = null;

	ImageFillerAnimatorScript imageFiller = null;
	
	void Start () 
	{
		myAnimator = GetComponent<Animator>();
	}
	
	void Update () 
	{

	}

	public void InitIfNeeded()
	{
		// The lookup runs again whenever either reference is still missing; the Animator may not
		// exist, hence the null checks before Play.
		if(imageFiller == null || myAnimator == null)
		{
			imageFiller = GetComponentInChildren<ImageFillerAnimatorScript>();
			myAnimator = GetComponent<Animator>();
		}
	}

	public void SetEmpty(bool makeStopwatchAppear)
	{
		InitIfNeeded();
		
		imageFiller.SetFill(0);
		
		if(myAnimator != null)
		{
			myAnimator.Play("Idle", 0);
		}
	}
	
	public void SetFull()
	{
		InitIfNeeded();
		
		imageFiller.SetFill(1);
		
		if(myAnimator != null)
		{
			myAnimator.Play("Idle", 0);
		}
	}

	public void AnimateEmpty(bool makeStopwatchAppear)
	{
		InitIfNeeded();

		// Emptying uses the delayed fill animation, unlike AnimateFull.
		imageFiller.AnimateFillFromToDealyed(1f, 0f);

		if(myAnimator != null)
		{
			myAnimator.Play("Lose", 0);
		}
	}
	
	public void AnimateFull()
	{
		InitIfNeeded();

		imageFiller.AnimateFillFromTo(0f, 1f);
		if(myAnimator != null)
		{
			myAnimator.Play("Refill", 0);
		}
	}

	public void EventuallyRemoveStopwatch()
	{
	}
	
	public void EventuallyShowStopwatch()
	{
	}
}
