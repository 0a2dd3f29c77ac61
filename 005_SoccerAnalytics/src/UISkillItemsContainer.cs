/*
 * Builds two skill item views from one prefab at startup, placing each inside its own placeholder
 * and exposing their UISkillItem components to other scripts.
 */
using UnityEngine;

public class UISkillItemsContainer : MonoBehaviour
{
    public GameObject skillItemPrefab;
    public GameObject skillItem1Placeholder;
    public GameObject skillItem2Placeholder;

    /// <summary>
    /// Kept out of serialization, so these stay null until Awake has run.
    /// </summary>
    [System.NonSerialized]
    public UISkillItem skillItem1;
    [System.NonSerialized]
    public UISkillItem skillItem2;

    void Awake()
    {
        GameObject skillItem1Go = Instantiate(skillItemPrefab, skillItem1Placeholder.transform.localPosition, Quaternion.identity);
        skillItem1Go.name = "SkillItem";
        // Passing false keeps the instance's local values relative to the new parent instead of
        // preserving its world position.
        skillItem1Go.transform.SetParent(skillItem1Placeholder.transform, false);
        RectTransform rt1 = skillItem1Go.GetComponent<RectTransform>();
        // Zeroing the anchored position puts the pivot on its anchors, replacing the position
        // given to Instantiate.
        rt1.anchoredPosition = new Vector2();
        rt1.localScale = Vector3.one;
        skillItem1 = skillItem1Go.GetComponent<UISkillItem>();

        GameObject skillItem2Go = Instantiate(skillItemPrefab, skillItem2Placeholder.transform.localPosition, Quaternion.identity);
        skillItem2Go.name = "SkillItem";
        skillItem2Go.transform.SetParent(skillItem2Placeholder.transform, false);
        RectTransform rt2 = skillItem2Go.GetComponent<RectTransform>();
        rt2.anchoredPosition = new Vector2();
        rt2.localScale = Vector3.one;
        skillItem2 = skillItem2Go.GetComponent<UISkillItem>();
    }
}
