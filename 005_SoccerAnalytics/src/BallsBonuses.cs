using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bonuses the player's balls give. Each category bonus grows with the balls of its category
/// the player has collected: levels holds the ball counts, values the bonus reached at each.
/// </summary>
public class BallsBonuses : Manager<BallsBonuses>
{
    public List<BallCategoryBonus> categoryBonuses = new List<BallCategoryBonus>();

    private Dictionary<BallCategoryBonus.BallBonusType, float> currentBonuses = new Dictionary<BallCategoryBonus.BallBonusType, float>();

    public void UpdateBonuses()
    {
        currentBonuses.Clear();
        for (int i = 0; i < categoryBonuses.Count; i++)
        {
            BallCategoryBonus bonus = categoryBonuses[i];
            float value = GetCategoryBonus(bonus);
            float total;
            currentBonuses.TryGetValue(bonus.prize, out total);
            currentBonuses[bonus.prize] = Mathf.Min(total + value, bonus.MaxValue);
        }
    }

    /// <summary>
    /// The value of the highest level the balls collected of the category reach.
    /// </summary>
    public float GetCategoryBonus(BallCategoryBonus bonus)
    {
        int collected = Manager<BallsManager>.Get().GetCollectedBallsOfCategory(bonus.Category).Count;
        float value = 0f;
        for (int j = 0; bonus.levels != null && j < bonus.levels.Length && j < bonus.values.Length; j++)
        {
            if (collected >= bonus.levels[j])
            {
                value = bonus.values[j];
            }
        }
        return value;
    }
}
