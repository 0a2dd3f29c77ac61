using UnityEngine;

public class UITargetAdsPanel : MonoBehaviour
{
	public void DismissPanel()
	{
		gameObject.SetActive(false);
	}
}
