/*
 * A pooled UI balloon points a triangle at a spot on another RectTransform and shows text there.
 * Setup places it and picks the top or bottom triangle. Update places it again whenever the
 * content resizes, carries out a delayed hide, and deactivates the object once the animator
 * reaches its hidden state. Disabling raises onDisable, which lets an owner take the balloon back.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoBalloonImage : MonoBehaviour {

	public RectTransform topTriangle;
	public RectTransform bottomTriangle;
	public RectTransform topPivot;
	public RectTransform bottomPivot;
	public RectTransform content;
	public Animator animation;
	public Text textUI;

	private RectTransform thisTransform;
	private  Vector2 initialSize;
	private Vector2 anchoredPos;
	private RectTransform anchoredObj;
	private Transform parent;
	private RectTransform pivot;
	private LayoutElement textElement;
	private float futureHide;

	public delegate void BallonListerner(InfoBalloonImage balloon);

	public event BallonListerner onDisable;

	// Use this for initialization
	void Awake () {
		thisTransform = (RectTransform)transform;
		textElement = textUI.GetComponent<LayoutElement> ();
	}

	public void Setup(string text,  RectTransform anchoredObj, Transform parent, Vector2 anchorPivot, Vector2 offset, bool upsideDown)
	{
		textUI.text = text;
		// This is a point inside the anchor, measured from its pivot with y pointing down: a 200
		// by 100 anchor with anchorPivot (0.5, 1) gives (100, -100) before the offset is added.
		anchoredPos = Vector2.Scale (new Vector2 (anchoredObj.sizeDelta.x, -anchoredObj.sizeDelta.y), anchorPivot) + offset;
		pivot = upsideDown ? topPivot : bottomPivot;
		this.anchoredObj = anchoredObj;
		this.parent = parent;
		animation.SetBool ("isTop", !upsideDown);
		initialSize = content.sizeDelta;
		topTriangle.gameObject.SetActive (upsideDown);
		bottomTriangle.gameObject.SetActive (!upsideDown);
		// Parenting to the anchor first makes anchoredPosition relative to it, and the later
		// reparenting keeps the world position that was reached.
		thisTransform.SetParent (anchoredObj);
		thisTransform.localPosition = Vector3.zero;
		thisTransform.localScale = Vector3.one;
		textElement.preferredWidth = -1;
		futureHide = -1;
		content.pivot = new Vector2 (content.pivot.x, upsideDown ? 1 : 0);
		// Subtracting the chosen pivot's local position puts the triangle tip, not the balloon
		// origin, on the target point.
		thisTransform.anchoredPosition = anchoredPos - (Vector2)pivot.localPosition;

		if (parent != null) {
			thisTransform.SetParent (parent);
		}
	}

	public void SetColor(Color color)
	{
		textUI.color = color;
	}

	public void SetMaxWidth(float width){
		textElement.preferredWidth = width;
	}

	// Update is called once per frame
	void Update () {
		// Text layout can change the content size after Setup, so the placement is redone with the
		// same steps.
		if (pivot != null && content.sizeDelta != initialSize) {
			initialSize = content.sizeDelta;
			thisTransform.SetParent (anchoredObj);
			thisTransform.anchoredPosition = anchoredPos- (Vector2)pivot.localPosition;
			
			if (parent != null) {
				thisTransform.SetParent (parent);
			}
		}

		if (animation.GetCurrentAnimatorStateInfo (0).IsName ("info_balloon_hidden")) {
			gameObject.SetActive (false);
		}

		// A futureHide of -1 means no hide is pending, and the state check keeps the hide
		// animation from restarting.
		if (TimeManager.time > futureHide) {
			if (!animation.GetCurrentAnimatorStateInfo (0).IsName ("info_balloon_hide") && futureHide != -1) {
				futureHide = -1;
				Hide ();
			}
		}
	}

	void OnEnable(){
		animation.Play ("info_balloon_show", 0, 0);
		PlaySwishSound();
	}

	void OnDisable(){
		gameObject.SetActive (false);

		if (onDisable != null) {
			onDisable (this);
		}
	}

	void PlaySwishSound ()
	{
		if (UIRoot.Instance.BecomeVipPanel.gameObject.activeSelf) return;
		GameAudioManager.Instance.PlaySound ("swish", false);
	}

	internal void Hide(float delay = 0)
	{
		if (delay <= 0) {
			animation.Play ("info_balloon_hide", 0, 0);
			PlaySwishSound ();
		} else {
			futureHide = TimeManager.time + delay;
		}
	}
}
