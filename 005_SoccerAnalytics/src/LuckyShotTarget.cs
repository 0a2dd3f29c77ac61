using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The lucky shot target: its rings, the hole the ball leaves and the feedback of a hit. Ring 0 is
/// the centre.
/// </summary>
public class LuckyShotTarget : MonoBehaviour {

	[SerializeField] private Color[] ringColors = { Color.yellow, Color.red, Color.white };
	[SerializeField] private GameObject[] rings;
	[SerializeField] private Transform hole;
	[SerializeField] private ParticleSystem hitEffect;
	[SerializeField] private TextMesh noticeText;

	public void Initialize(List<LuckyShotManager.CircleData> circles) {
		for (int i = 0; i < rings.Length; i++) {
			rings[i].SetActive(i < circles.Count && !circles[i].collected);
		}
		SetHole(Vector3.zero, 0);
	}

	/// <summary>
	/// Size 0 hides the hole.
	/// </summary>
	public void SetHole(Vector3 position, float size) {
		hole.position = position;
		hole.localScale = Vector3.one * size;
		hole.gameObject.SetActive(size > 0);
	}

	public void TriggerEffect(Vector3 position, int ringIndex) {
		hitEffect.transform.position = position;
		hitEffect.Play();
	}

	public Color GetColorForIndex(int ringIndex) {
		return ringColors[ringIndex];
	}

	/// <summary>
	/// Shows the text at the hit, in the ring's colour, turned toward the camera.
	/// </summary>
	public void ShowNotice(string text, int ringIndex, Vector3 position, Transform cameraTransform) {
		noticeText.text = text;
		noticeText.color = GetColorForIndex(ringIndex);
		noticeText.transform.position = position;
		noticeText.transform.rotation = cameraTransform.rotation;
		noticeText.gameObject.SetActive(true);
	}

	public void MarkAsCollected(int ringIndex, List<LuckyShotManager.CircleData> circles) {
		if (ringIndex < rings.Length) {
			rings[ringIndex].SetActive(false);
		}
	}
}
