/*
 * Slides a panel in from half its width to the left while fading it in, holds it for showTime,
 * then slides and fades it back out. Show starts the hold and sets the localized gender label.
 * Update raises animTimer while showTimer is positive and lowers it otherwise, so one position and
 * alpha formula drives both directions. Hide ends the hold so the panel animates out, or with
 * force snaps it straight to the hidden pose.
 */
using UnityEngine;
using UnityEngine.UI;
using soccer;

public class GenderTextWrapper : MonoBehaviour
{
    public CanvasGroup canvasGroup;
    public RectTransform movedItem;
    public Text text;

    public float showTime;
    public float animTime;

    private float showTimer;
    private float animTimer;
    private float stayPositionX;
    private float stayWidth;

    private void Awake()
    {
        // The rest pose is read once here, so OnEnable, Update and Hide always offset from it
        // rather than from wherever the panel currently sits.
        stayPositionX = movedItem.anchoredPosition.x;
        stayWidth = movedItem.rect.width;
    }

    private void OnEnable()
    {
        canvasGroup.alpha = 0;
        movedItem.anchoredPosition = new Vector2(stayPositionX - stayWidth / 2, movedItem.anchoredPosition.y);
        animTimer = 0;
        showTimer = 0;
    }

    private void Update()
    {
        if(showTimer > 0)
        {
            if(animTimer < animTime)
            {
                animTimer += Time.deltaTime;
                if(animTimer > animTime)
                {
                    animTimer = animTime;
                }
                // With width 200 and animTimer at half of animTime, x = stay - 100 * 0.5 = stay -
                // 50; at animTimer = animTime the panel is exactly at rest.
                movedItem.anchoredPosition = new Vector2(stayPositionX - stayWidth / 2 * (1 - animTimer / animTime), movedItem.anchoredPosition.y);
                canvasGroup.alpha = animTimer / animTime;
            }
            else
            {
                // The hold countdown only starts once the fade-in has finished.
                showTimer -= Time.deltaTime;
            }
        }
        else if(animTimer > 0)
        {
            animTimer -= Time.deltaTime;
            if (animTimer < 0)
            {
                animTimer = 0;
            }
            movedItem.anchoredPosition = new Vector2(stayPositionX - stayWidth / 2 * (1 - animTimer / animTime), movedItem.anchoredPosition.y);
            canvasGroup.alpha = animTimer / animTime;
        }
    }

    public void Show()
    {
        showTimer = showTime;
        CharacterFilterFlag gender = Manager<PlayerCustomizationDataManager>.Get().GetActiveGender();
        text.text = LocalizationManager.Instance.GetLocaleString("gender_selected_" + gender.ToString().ToLower());
    }

    public void Hide(bool force = false)
    {
        showTimer = 0;
        if (force)
        {
            animTimer = 0;
            movedItem.anchoredPosition = new Vector2(stayPositionX - stayWidth / 2, movedItem.anchoredPosition.y);
            canvasGroup.alpha = 0;
        }
    }
}
