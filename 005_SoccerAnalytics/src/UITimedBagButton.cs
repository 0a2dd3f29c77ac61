using UnityEngine;

/// <summary>
/// The button that opens the timed bags panel; the panel clears the pressed flag when it shows.
/// </summary>
public class UITimedBagButton : MonoBehaviour {
	public static bool pressed = false;
}
