using UnityEngine;

/// <summary>
/// The menu of the start page. A free lucky shot the player closed counts as declined, so it is
/// not offered again at once.
/// </summary>
public class UIStartPageMenu : MonoBehaviour
{
	public static bool luckyShotDeclined;
	public static bool canBeSetAsDeclined = true;
}
