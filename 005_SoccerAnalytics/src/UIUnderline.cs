/*
 * Resizes its own RectTransform width to the watched Text's preferred width, capped by the text
 * rect's width. It does this on the first Update and again whenever the text changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUnderline : MonoBehaviour
{
    public Text tfText;

    // record for compare use
    private string str;
    private RectTransform rectTr;
    private RectTransform textRectTr;

    // functions

    void Awake()
    {
        rectTr = GetComponent<RectTransform>();
        textRectTr = tfText.GetComponent<RectTransform>();
    }

    void Update()
    {
        if (!tfText.text.Equals(str))
        {
            str = tfText.text;
            // For example, a preferred width of 240 against a 200-wide text rect gives 200.
            float width = Mathf.Min(tfText.preferredWidth, textRectTr.sizeDelta.x);
            rectTr.sizeDelta = new Vector2(width, rectTr.sizeDelta.y);
        }
    }
}
