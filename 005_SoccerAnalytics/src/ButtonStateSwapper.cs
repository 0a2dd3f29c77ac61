using UnityEngine;

/// <summary>
/// Shows the selected look of a tab button or its normal look.
/// </summary>
public class ButtonStateSwapper : MonoBehaviour
{
	public GameObject selectedState;
	public GameObject unselectedState;

	public void SetSelected(bool selected)
	{
		selectedState.SetActive(selected);
		unselectedState.SetActive(!selected);
	}
}
