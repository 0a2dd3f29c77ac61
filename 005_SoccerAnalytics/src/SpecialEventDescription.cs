/*
 * Holds one special event's settings with its stage list and two linear lookups over that list;
 * each lookup returns the first stage that matches, so a later stage with a duplicate id or
 * position is never returned.
 */
using System.Collections.Generic;

/// <summary>
/// Configuration of one special event: texts, entry rules, asset bundle packages and its stages.
/// </summary>
public class SpecialEventDescription
{
    public int id;
    public string nameId;
    public string enterPopupDescription;
    public string customEnterLabel;
    public string customEventTag;
    public int minEntryLevel;
    public int numberOfLifes;
    public string ticketProductId;
    public int myCupItemId;
    public string cupTypeName;
    public string vipId;
    public bool isEndless;
    public bool hasFixedLength;
    public string assetBundlePackageName;
    public string extraDataPackageName;
    /// <summary>
    /// Starts empty rather than null, so both lookups return null for an event without stages
    /// instead of failing.
    /// </summary>
    public List<SpecialEventStageDescription> stages = new List<SpecialEventStageDescription>();

    /// <summary>
    /// Returns null when no stage has the id.
    /// </summary>
    public SpecialEventStageDescription GetStageById(int stageId)
    {
        foreach (SpecialEventStageDescription stage in stages)
        {
            if (stage.stageId == stageId)
            {
                return stage;
            }
        }

        return null;
    }

    /// <summary>
    /// Matches each stage's own stagePosition, not its index in stages: if stages holds positions
    /// 2, 0, 1 in that order, position 0 returns the second element. Returns null when none
    /// matches.
    /// </summary>
    public SpecialEventStageDescription GetStageByPosition(int stagePosition)
    {
        foreach (SpecialEventStageDescription stage in stages)
        {
            if (stage.stagePosition == stagePosition)
            {
                return stage;
            }
        }

        return null;
    }
}
