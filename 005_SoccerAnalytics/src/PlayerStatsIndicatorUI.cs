/*
 * Fills four stat rows in the player stats panel. LocalizeTexts sets each row's "name" label and
 * the info and total labels. UpdateSkillsValues colors each row's "stat_tick_active" ticks: ticks
 * up to the skill level are yellow, the next ones show the current ball's bonus in green, and the
 * rest are cleared. Skills are read by fixed list index. GetLastFreeItem returns the tick matching
 * a skill's current level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Soccer;

public class PlayerStatsIndicatorUI: MonoBehaviour
{
    public Transform accuracy;
    public Transform power;
    public Transform curve;
    public Transform goalkeep;
	public Text total;
	public Text info;

	public void LocalizeTexts()
	{
		// A row without a "name" child or without a Text on it is skipped silently.
		Transform nameTransform = accuracy.Find("name");
		if(nameTransform != null)
		{
			Text text = nameTransform.GetComponent<Text>();
			if(text != null)
			{
				text.text = LocalizationManager.Instance.GetLocaleString("ball_accuracy");
			}
		}

		nameTransform = power.Find("name");
		if(nameTransform != null)
		{
			Text text = nameTransform.GetComponent<Text>();
			if(text != null)
			{
				text.text = LocalizationManager.Instance.GetLocaleString("ball_power");
			}
		}

		nameTransform = curve.Find("name");
		if(nameTransform != null)
		{
			Text text = nameTransform.GetComponent<Text>();
			if(text != null)
			{
				text.text = LocalizationManager.Instance.GetLocaleString("ball_curve");
			}
		}

		nameTransform = goalkeep.Find("name");
		if(nameTransform != null)
		{
			Text text = nameTransform.GetComponent<Text>();
			if(text != null)
			{
				text.text = LocalizationManager.Instance.GetLocaleString("stat_gloves");
			}
		}
		
		info.text = LocalizationManager.Instance.GetLocaleString("stats_group_info");
		total.text = LocalizationManager.Instance.GetLocaleString("stats_group_total");
	}
	
	public void UpdateSkillsValues()
	{
		List<Skill> skills = SkillsManager.Instance.GetAllSkills();
        BallObj ball = Manager<BallsManager>.Get().CurrentBall;
		if (skills == null || skills.Count <= 0 || ball == null)
		{
			return;
		}
		
		// Index 1 feeds accuracy, 0 power, 2 curve and 3 goalkeeping; goalkeeping gets no ball
		// bonus.
		UpdateSkillValueInternal(accuracy, skills[1].Level, ball.SkillAccuracy);
		UpdateSkillValueInternal(power, skills[0].Level, ball.SkillPower);
		UpdateSkillValueInternal(curve, skills[2].Level, ball.SkillCurve);
		UpdateSkillValueInternal(goalkeep, skills[3].Level, 0);
	}
    private void UpdateSkillValueInternal(Transform skill, int yellow, int green)
	{
		Transform content = skill.Find("stat_tick_active");
		if (content == null)
		{
			return;
		}
		
		for (int it = 0; it < content.childCount; it++)
		{
			Image image = content.GetChild(it).GetComponent<Image>();
			if (image == null)
			{
				continue;
			}
			
			// With yellow 3, green 2 and eight ticks, ticks 0 to 2 turn yellow, 3 and 4 green, and
			// 5 to 7 clear.
			if (it < yellow)
			{
				image.color = Color.yellow;
			}
			else if (it >= yellow && it < yellow + green)
			{
				image.color = Color.green;
			}
			else
			{
				image.color = Color.clear;
			}
		}
	}

    public GameObject GetLastFreeItem(Transform skill, int id)
    {
        List<Skill> skills = SkillsManager.Instance.GetAllSkills();
        if (skills == null || skills.Count <= 0)
        {
            return null;
        }

        Transform content = skill.Find("stat_tick_active");
        if (content == null)
        {
            return null;
        }

        // id is checked against the skills count, not against the number of ticks.
        if (id >= skills.Count)
        {
            return null;
        }

        // Level 4 selects child index 3, the fourth tick.
        Transform item = content.GetChild(skills[id].Level - 1);
        return item == null ? null : item.gameObject;
    }
}
