/*
 * Shows a short notice that a challenge was sent to a friend. OnShow fills in the name, requests
 * the avatar from the sprite cache with a default placeholder, plays the open animation and adds
 * an extra app state. Update closes the notice after timeout seconds and hides the object 0.6 s
 * after the close animation starts. isAlive, set in Awake and cleared in OnDestroy, turns late
 * callbacks and signals into no-ops.
 */
using System;
using SoccerNotification;
using StateManagement;
using UnityEngine;

public class UIChallengeSentNotice : Notification
{
	public UnityEngine.UI.Image avatarImage;
    public UnityEngine.UI.Text tfUserName;
	public Animation Anim;

    bool isAlive = false;
    float closeTimer = -1.0f;
    float timeoutTimer = -1.0f;
    float timeout;
    string avatarUrl;
    soccer.friend_info data;

    public override void OnShow(NotificationData notifData)
	{
		base.OnShow(notifData);
		data = ((ChallangeSentNotifData)notifData).data;
        // The timeout is half the challengePopupDisappear parameter; for example, a value of 2
        // gives 1 s.
        timeout = ConfigurationManager.Instance.GetGeneralParameter("challengePopupDisappear", 2) * 0.5f;

        tfUserName.text = LocalizationManager.Instance.GetLocaleString("challenge_sent_notice").Replace("$", data.display_name);

        int pictureSize = -1;
        string category = SpriteCacheManager.TEMPORARY_CATEGORY;
        avatarUrl = ServerConnection.Instance.GetAvatarUrl(data.user_id, out pictureSize, ServerConnection.AvatarUrlSizeTier.Default);

        // Guest users get the default avatar in the permanent cache category instead of their own
        // avatar.
        if(data.display_name.StartsWith(ServerConnection.Instance.guestPrefix))
        {
            avatarUrl = ServerConnection.Instance.GetDefaultAvatarUrl();
            category = SpriteCacheManager.PERMANENT_CATEGORY;
        }

        var cachedSprite = SpriteCacheManager.Instance.GetSpriteFromCache(avatarUrl, category, pictureSize, OnAvatarReceived, OnAvatarFailedReceived);
        if(cachedSprite == null)
        {
            //aun no se ha descargado, ponemos el generico
            avatarImage.sprite = Manager<UIData>.Get().DefaultAvatarSprite;
        }

		GameAudioManager.Instance.PlaySound("menu_panel");
		GameUtils.Reset(Anim);
		Anim.Play("FriendChallengeNotice@");
		
		AppStateManager.Get().AddExtraState(ExtraState.ChallengeSentNotice);

        // Start time of the auto-close countdown; a closeTimer of -1 means no close animation is
        // running.
        timeoutTimer = TimeManager.time;
        closeTimer = -1.0f;
    }

    public override void OnChangeTimeOut(float newTimeout)
    {
        if (!isAlive)
            return;

        base.OnChangeTimeOut(newTimeout);
        timeout = newTimeout;
    }

    public void Close()
	{
        if (!isAlive)
            return;

        // A closeTimer of 0 or more means the close animation is already playing, so repeated
        // closes are ignored.
        if (closeTimer >= 0)
			return;
			
		AppStateManager.Get().RemoveExtraState(ExtraState.ChallengeSentNotice);
		Anim.Play("FriendChallengeNoticeClose@");
		
		closeTimer = 0f;
	}
	
	protected void OnBackButtonAction()
	{
        if (!isAlive)
            return;

        Signal_OnDismissRelease();
	}
	
	public void Signal_OnDismissRelease()
	{
        if (!isAlive)
            return;

        if (closeTimer >= 0)
			return;

        SoccerAnalyticsEvents.Instance.OnFacebookFriendStatusNotificationDismiss();
        GameAudioManager.Instance.PlaySound("click");
		Close();
	}

    void OnAvatarReceived(Sprite avatarSprite, string requestedUrl) {
        
        if (!isAlive)
            return;

        if (avatarUrl != requestedUrl)
        {
            //no es el avatar que buscamos, dejamos el generico
            return;
        }

        avatarImage.sprite = avatarSprite;
    }

    void OnAvatarFailedReceived(string requestedUrl) {}

    void Awake()
    {
        isAlive = true;
    }

	void Update()
	{
        // Auto-close fires only once, because timeoutTimer is set to -1. For example, with a 1 s
        // timeout started at time 10.0, it fires on the first frame after 11.0.
        if (timeoutTimer > 0.0f && TimeManager.time - timeoutTimer > timeout && closeTimer < 0)
        {
            timeoutTimer = -1.0f;
            Close();
        }

        if (closeTimer < 0)
			return;
			
		// Counts seconds since Close. At 0.6 s it resets closeTimer to -1, deactivates the object
		// and calls OnHide.
		closeTimer += TimeManager.deltaTime;
		
		if(closeTimer >= 0.6f)
		{
			closeTimer = -1;
			gameObject.SetActive(false);
			OnHide();
		}
	}

    void OnDestroy()
    {
        isAlive = false;
    }
}
