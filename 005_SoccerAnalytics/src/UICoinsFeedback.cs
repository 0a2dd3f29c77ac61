using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Coins and cash that fly from where they were won to the currency bar.
/// </summary>
public class UICoinsFeedback : MonoBehaviour {
	public static UICoinsFeedback Instance;

	public GameObject coinPrefab;
	public GameObject cashPrefab;
	public RectTransform coinsTarget;
	public RectTransform cashTarget;
	public float flyDuration = 0.5f;
	public Color collectedColor = new Color(0.5f, 0.5f, 0.5f, 1f);

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// One icon leaves every delay seconds.
	/// </summary>
	public void SpawnCoins(int count, Vector3 position, float delay = 0f)
	{
		StartCoroutine(Spawn(coinPrefab, coinsTarget, count, position, delay));
	}

	public void SpawnCash(int count, Vector3 position, float delay = 0f)
	{
		StartCoroutine(Spawn(cashPrefab, cashTarget, count, position, delay));
	}

	/// <summary>
	/// Tints an icon whose prize has been collected.
	/// </summary>
	public void CollectedColor(Image icon)
	{
		icon.color = collectedColor;
	}

	private IEnumerator Spawn(GameObject prefab, RectTransform target, int count, Vector3 position, float delay)
	{
		for (int i = 0; i < count; i++)
		{
			GameObject icon = Instantiate(prefab, transform, false);
			icon.SetActive(true);
			icon.transform.position = position;
			StartCoroutine(Fly(icon, target));

			if (delay > 0f)
			{
				yield return new WaitForSeconds(delay);
			}
		}
	}

	private IEnumerator Fly(GameObject icon, RectTransform target)
	{
		Vector3 start = icon.transform.position;
		float t = 0f;
		while (t < flyDuration)
		{
			t += TimeManager.deltaTime;
			icon.transform.position = Vector3.Lerp(start, target.position, t / flyDuration);
			yield return null;
		}
		Destroy(icon);
	}
}
