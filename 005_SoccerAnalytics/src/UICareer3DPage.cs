using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The career page, over the career 3D scene: the matches left, each chapter with its stars and
/// each stage where it stands on the screen, a row of stages for each chapter. A touch on an open
/// stage shows its panel; with no matches left it offers the refill instead.
/// </summary>
public class UICareer3DPage : MonoBehaviour
{
    /// <summary>
    /// Taps on the career stages are ignored while a stage panel is open.
    /// </summary>
    public static bool canTap = true;

    // The screen distance from a stage's point within which a touch picks it.
    private const float StageTouchRadius = 60f;

    /// <summary>
    /// Time until which the career crowd sound plays after entering the career.
    /// </summary>
    [System.NonSerialized]
    public float enteringCareerSoundTimer;

    public Text tfLives;
    public Text labelPrefab;

    private List<Text> labels = new List<Text>();
    // The career status the page shows.
    private float shownStatusAt;

    /// <summary>
    /// The screen point of a stage: the chapters' rows go down from the top, their stages from the
    /// left.
    /// </summary>
    public static Vector2 StageScreenPoint(int chapterIdx, int stageIdx)
    {
        return new Vector2(160f + 200f * stageIdx, 1000f - 250f * chapterIdx);
    }

    private void OnShow(UIPage page)
    {
        SoccerAnalyticsEvents.Instance.OnUICareerPageEnter();
        canTap = true;
        Refresh();
        Manager<Career3DManager>.Get().ShowNextLinkPrize();
    }

    public void Refresh()
    {
        CareerManager career = CareerManager.Instance;
        shownStatusAt = career.StatusReceivedAt;
        if (career.IsInfiniteMatchesActive())
            tfLives.text = LocalizationManager.Instance.GetLocaleString("career_infinite_matches");
        else
            tfLives.text = LocalizationManager.Instance.GetLocaleString("career_matches").Replace("$1", career.Health.ToString()).Replace("$2", career.MaxHealth.ToString());

        int used = 0;
        for (int i = 0; i < career.Chapters.Count; i++)
        {
            CareerChapterData chapter = career.Chapters[i];
            string text = LocalizationManager.Instance.GetLocaleString(chapter.thisSessionRequiredStars > 0 ? "career_chapter_locked" : "career_chapter");
            SetLabel(used++, text.Replace("$1", chapter.ID.ToString()).Replace("$2", chapter.stars.ToString()).Replace("$3", chapter.maxStars.ToString())
                .Replace("$4", chapter.thisSessionRequiredStars.ToString()));
            for (int j = 0; j < chapter.stages.Count; j++)
            {
                CareerStageData stage = chapter.stages[j];
                Vector2 point = StageScreenPoint(i, j);
                text = LocalizationManager.Instance.GetLocaleString(career.IsStageUnlocked(stage) ? "career_stage" : "career_stage_locked");
                SetLabel(used++, text.Replace("$1", LocalizationManager.Instance.GetLocaleString("tier_name_" + stage.tierId)).Replace("$2", stage.stars.ToString())
                    .Replace("$3", point.x + "," + point.y));
            }
        }
        for (int i = used; i < labels.Count; i++)
            labels[i].gameObject.SetActive(false);
    }

    private void SetLabel(int idx, string text)
    {
        if (idx == labels.Count)
        {
            Text label = Instantiate(labelPrefab, transform);
            label.name = "label" + idx;
            labels.Add(label);
        }
        labels[idx].text = text;
        labels[idx].gameObject.SetActive(true);
    }

    private void Update()
    {
        // A new career status (a match's result, a refill) shows at once.
        if (CareerManager.Instance.StatusReceivedAt != shownStatusAt)
            Refresh();

        if (!canTap || !UIRoot.IsInputValid || UIRoot.Instance.IsPanelActive() || Input.touchCount == 0 || Input.GetTouch(0).phase != TouchPhase.Began)
            return;

        CareerManager career = CareerManager.Instance;
        for (int i = 0; i < career.Chapters.Count; i++)
        {
            for (int j = 0; j < career.Chapters[i].stages.Count; j++)
            {
                if ((Input.GetTouch(0).position - StageScreenPoint(i, j)).magnitude <= StageTouchRadius)
                    OnStageTouched(career.Chapters[i].stages[j]);
            }
        }
    }

    private void OnStageTouched(CareerStageData stage)
    {
        if (!CareerManager.Instance.IsStageUnlocked(stage))
            return;

        GameAudioManager.Instance.PlaySound("click");
        if (CareerManager.Instance.Health <= 0 && !CareerManager.Instance.IsInfiniteMatchesActive())
        {
            UIRoot.Instance.ShowCareerRefillPanel();
            return;
        }

        canTap = false;
        GameManager.isInCareerMode = true;
        GameManager.Instance.CurrentCareerStageData = stage;
        UIRoot.Instance.ShowCareerTierPanel(stage);
    }

    public void Signal_OnRefillRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        UIRoot.Instance.ShowCareerRefillPanel();
    }

    public void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        UIManager.Instance.GoToPage("MainPage");
        GameManager.Instance.OnChangingToPage("MainPage", false);
    }
}
