using UnityEngine;

/// <summary>
/// Tints the graphic on its object from StartColor at the top to EndColor at the bottom.
/// </summary>
public class Gradient : MonoBehaviour
{
	public Color StartColor = Color.white;
	public Color EndColor = Color.white;
}
