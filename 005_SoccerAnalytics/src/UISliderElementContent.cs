using UnityEngine;

/// <summary>
/// What a slider element shows: an icon on a background, with a number, highlighted or not.
/// </summary>
public class UISliderElementContent
{
	public Sprite icon;
	public int number;
	public Sprite background;
	public bool highlighted;

	public UISliderElementContent(Sprite icon, int number, Sprite background, bool highlighted)
	{
		this.icon = icon;
		this.number = number;
		this.background = background;
		this.highlighted = highlighted;
	}
}
