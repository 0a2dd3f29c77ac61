using UnityEngine;

public class SpecialEventExtraLifePopup : MonoBehaviour
{
	/// <summary>
	/// The video watched for an extra life got no reward from the server in time.
	/// </summary>
	public void ExtraLifeFail()
	{
		throw new System.NotImplementedException();
	}
}
