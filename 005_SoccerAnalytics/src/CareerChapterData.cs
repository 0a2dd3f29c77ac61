/*
 * Holds plain data for a career chapter: its list of stages and its star counters, with Init
 * working out the star ceiling from the stages, plus a separate set of UI values that place the
 * chapter's stadium and its camera and drag positions.
 */
using UnityEngine;
using System.Collections.Generic;

public class CareerChapterData
{
    public int ID;

    public float chapterPosition;
    public int requiredStars;
    public int thisSessionRequiredStars;
    public int stars;
    public int maxStars;
    public List<CareerStageData> stages = new List<CareerStageData> ();

    public CareerChapterData()
    {
        stages = new List<CareerStageData>();
    }

    /// <summary>
    /// Adds three to maxStars for each stage of the multi type, and nothing for other stage types.
    /// For example, stages of type multi, other and multi add 6. The sum is added onto whatever
    /// maxStars already holds.
    /// </summary>
    public void Init()
    {
        int count = stages.Count;
        for (int i = 0; i < count; ++i )
        {
            CareerStageData stageData = stages[i];
            if (stageData.stageType == CareerManager.CareerStageTypes.multi)
            {
                maxStars += 3;
            }
        }
    }
};

public class CareerChapterUiData
{
    public enum OrientationConfiguration
    {
        Left,
        Right
    };
    //common properties to all chapters
    public int    ID;
    public string chapterName;
    public string FlagUiId;
    public string TextUiId;

	public Color tierLogoColor;

    public int configurationId;
    public OrientationConfiguration stadiumOrientation;
    public Vector3 stadiumPosition;
    public Vector3 stadiumEulerAngles;
    public Vector3 lowerViewPosition;
    public float lowerViewDragPosition;
    public Vector3 mainViewPosition;
    public float mainViewDragPosition;
    public Vector3 nextStadiumViewPosition;
    public float nextStadiumDragPosition;
    public Vector3 comingSoonViewPosition;
    public float comingSoonDragPosition;

};
