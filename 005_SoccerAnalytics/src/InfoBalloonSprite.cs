/*
 * A world-space version of the UI balloon shows text in a TextMesh. It places itself so the chosen
 * triangle's pivot sits on a world point, which is either given directly or taken from a
 * renderer's bounds.
 */
using UnityEngine;

public class InfoBalloonSprite : MonoBehaviour {

	public GameObject topTriangle;
	public GameObject bottomTriangle;
	public Transform topPivot;
	public Transform bottomPivot;
	public TextMesh textMesh;

	public delegate void BallonListerner(InfoBalloonSprite balloon);
	public BallonListerner onDisable;

	public void Setup(string text, Vector3 worldPos, bool upsideDown)
	{
		textMesh.text = text;

		topTriangle.gameObject.SetActive (upsideDown);
		bottomTriangle.gameObject.SetActive (!upsideDown);
		transform.position = worldPos - (upsideDown ? topPivot.localPosition : bottomPivot.localPosition);
	}

	public void Setup(string text, Renderer anchoredObj, Vector3 anchorPivot, Vector3 offset, bool upsideDown)
	{


		// The start is the left, top, near corner of the bounds, with the y size negated: bounds
		// from (0,0,0) to (2,1,0) with anchorPivot (0.5,1,0) give (1,0,0) before the offset is
		// added.
		Vector3 posFrom = new Vector3 (anchoredObj.bounds.min.x, anchoredObj.bounds.max.y, anchoredObj.bounds.min.z);
		Vector3 size = new Vector3 (anchoredObj.bounds.size.x, -anchoredObj.bounds.size.y, anchoredObj.bounds.size.z);
		Vector3 pivotOffset = Vector3.Scale (size, anchorPivot);
		Vector3 worldPos = posFrom + pivotOffset + offset;
		Setup (text, worldPos, upsideDown);
	}

	public void SetColor(Color color)
	{
		textMesh.color = color;
	}

	void OnDisable(){
		if (onDisable != null) {
			onDisable (this);
		}
	}
}
