/*
 * Shows and hides a badge object with enter and exit clips on its Animation component, at speeds
 * set from inspector fields. OnShow plays the enter clip unless SetVisible(false) has locked
 * visibility, and SetVisible(true) unlocks it and shows the badge again. Each frame, Update
 * records which clip is playing and how far it has got, so OnEnable can resume that clip at the
 * same point after the object was disabled mid-animation.
 */
using UnityEngine;

public class UIPromoBadgeController : MonoBehaviour
{

    public enum BadgeType
    {
        MINI,
        MAXI
    }

	public UIPromoBadgeController.BadgeType badgeType;

	public GameObject btDefault;

	public Transform transformForSiblingIndex;

	private Animation badgeAnim;

	public string enterAnimName;

	public string exitAnimName;

	public float enterAnimSpeed;

	public float exitAnimSpeed;

	private bool isBadgeVisibilityLocked;

	private string currentAnimBeforeDisable = string.Empty;

	private float currentAnimTimeBeforeDisable;

	private void Awake()
	{
		btDefault.SetActive(false);
		SetBadgeAnimReference();
	}

	private void SetBadgeAnimReference()
	{
		badgeAnim = GetComponent<Animation>();
		// Indexing by name needs the Animation to hold clips with these names, and the speeds set
		// here apply to every later Play of them.
		badgeAnim[enterAnimName].speed = enterAnimSpeed;
		badgeAnim[exitAnimName].speed = exitAnimSpeed;
	}

	public void OnShow()
	{
		if (!isBadgeVisibilityLocked)
		{
			SetupPromoBadge();
		}
	}

	private void SetupPromoBadge()
	{
		gameObject.SetActive(true);
		// The enter clip plays only when the component has a default clip assigned; otherwise the
		// object is just activated.
		if (badgeAnim != null && badgeAnim.clip != null)
		{
			GameUtils.Reset(badgeAnim);
			badgeAnim.Play(enterAnimName);
		}
	}

	public void Hide()
	{
		badgeAnim.Stop();
		// Clearing the saved name stops OnEnable from resuming an animation after an explicit
		// Hide.
		currentAnimBeforeDisable = "";
		gameObject.SetActive(false);
	}

	public void StartExitAnim()
	{
		badgeAnim.Play(exitAnimName);
	}

	public float GetExitAnimationDuration()
	{
		// Covers calls made before Awake has cached the component.
		if (badgeAnim == null)
		{
			SetBadgeAnimReference();
		}
		return badgeAnim[exitAnimName].length;
	}

	private void Update()
	{
		SaveCurrentAnimState();
	}

	private void SaveCurrentAnimState()
	{
		if (badgeAnim.IsPlaying(enterAnimName))
		{
			currentAnimBeforeDisable = enterAnimName;
			currentAnimTimeBeforeDisable = badgeAnim[currentAnimBeforeDisable].normalizedTime;
		}
		else if (badgeAnim.IsPlaying(exitAnimName))
		{
			currentAnimBeforeDisable = exitAnimName;
			currentAnimTimeBeforeDisable = badgeAnim[currentAnimBeforeDisable].normalizedTime;
		}
		else
		{
			currentAnimBeforeDisable = "";
		}
	}

	private void OnEnable()
	{
		if (currentAnimBeforeDisable != "")
		{
			badgeAnim.Stop();
			badgeAnim.Play(currentAnimBeforeDisable);
			badgeAnim[currentAnimBeforeDisable].normalizedTime = currentAnimTimeBeforeDisable;
		}
	}

	public void SetVisible(bool isVisible)
	{
		isBadgeVisibilityLocked = !isVisible;
		gameObject.SetActive(isVisible);
		if (isVisible)
		{
			SetupPromoBadge();
		}
	}
}
