using UnityEngine;

/// <summary>
/// Element of a slider showing one UISliderElementContent, such as a cup on its badge background.
/// </summary>
public class UISliderElement : MonoBehaviour
{
    private UISliderElementContent content;

    public void SetNewContent(UISliderElementContent content)
    {
        this.content = content;
    }
}
