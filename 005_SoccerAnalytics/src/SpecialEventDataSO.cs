using UnityEngine;

/// <summary>
/// Art and colours of one special event, loaded from the event's asset bundle package.
/// </summary>
public class SpecialEventDataSO : ScriptableObject
{
    public Sprite Logo;
    public Sprite[] badgeBgs;
    public Color LogoBgColor = Color.white;
    public Color Text1Color = Color.white;
    public Color Text2Color = Color.white;
    public Color TextOutline = Color.black;
    public Color PanelText1Color = Color.white;
    public Color PanelText2Color = Color.white;
    public Color ProgressBgColor = Color.white;
    public Color ProgressActiveColor = Color.white;
    public Color ProgressPlaceholderColor = Color.white;
    public Transform cupSpriteLogoTransformPrefab;
    public Transform eventUIEffect;
    public bool showCollectPopup;
}
