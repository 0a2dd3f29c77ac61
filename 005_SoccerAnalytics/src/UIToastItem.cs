using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// UIToastItem.
/// </summary>
[RequireComponent(typeof(Animation))]
public class UIToastItem : MonoBehaviour {
	/// <summary>
	/// The name of the hide animation.
	/// </summary>
	private static readonly string HIDE_ANIM						= "Hide@ToastItem";
	/// <summary>
	/// The name of the show animation.
	/// </summary>
	private static readonly string SHOW_ANIM						= "Show@ToastItem";
	/// <summary>
	/// The name of the show slow animation.
	/// </summary>
	private static readonly string SHOWSLOW_ANIM					= "ShowSlow@ToastItem";
	/// <summary>
	/// The text shower.
	/// </summary>
	public	Text						textShower							= null;
	/// <summary>
	/// The text outline.
	/// </summary>
	public	Outline						textOutline							= null;
	/// <summary>
	/// The animator.
	/// </summary>
	private	Animation						animator							= null;
	/// <summary>
	/// The message queue.
	/// </summary>
	private	List<ToastData>				messageQueue						= null;
	/// <summary>
	/// If is showing toast
	/// </summary>
	private	bool						isShowingToast						= false;
	/// <summary>
	/// If set to true auto disable, must start inactive.
	/// </summary>
	public	bool						autoDisable							= true;
	/// <summary>
	/// The string lenth for long duration will cause animation to slow.
	/// </summary>
	public	int							stringLenthForLongDuration			= 60;
    
	/// <summary>
	/// Toast data structure.
	/// </summary>
	private class ToastData{
		/// <summary>
		/// The identifier.
		/// </summary>
		public	string				id				= null;
		/// <summary>
		/// The text.
		/// </summary>
		public	string				text			= null;
		/// <summary>
		/// The color of the text.
		/// </summary>
		public	Color				color			= Color.white;
		/// <summary>
		/// The use outline on text.
		/// </summary>
		public	bool				useOutline		= false;
		/// <summary>
		/// The color on text outline.
		/// </summary>
		public	Color				outlineColor	= Color.white;
        /// <summary>
        /// Creates the toast data.
        /// </summary>
        public ToastData(string id, string text, Color color, bool useOutline, Color outlineColor){
			this.id				= id;
			//如果有传入文字
			if(!string.IsNullOrEmpty(text)){
				this.text		= text;
			}else{
				this.text		= LocalizationManager.Instance.GetLocaleString(id);
			}
			this.color			= color;
			this.useOutline		= useOutline;
			this.outlineColor	= outlineColor;
		}
	}
    /// <summary>
    /// Inits the component.
    /// </summary>
    void Start () {
        // ShowToast may already have initialized the queue before Start runs; initializing again
        // would drop queued toasts.
        if(messageQueue == null){
			Initialze();
		}
    }
    /// <summary>
    /// Ticks per frame.
    /// </summary>
    void Update () {
		//Disable check
		if(messageQueue.Count <= 0){
			if(autoDisable){
				gameObject.SetActive(false);
			}
			return;
		}
		if(isShowingToast){
			// A toast stays at the head of the queue until its show animation finishes, so
			// HasScheduledToast still blocks a repeat of the id on screen.
			if(!animator.IsPlaying(UIToastItem.SHOW_ANIM) && !animator.IsPlaying(UIToastItem.SHOWSLOW_ANIM)){
				isShowingToast = false;
				if(messageQueue.Count > 0){
					// The finished toast is removed only now, so the next Update sees the
					// following entry and starts it.
					messageQueue.RemoveAt(0);
				}
				animator.Play(UIToastItem.HIDE_ANIM);
			}
		}else{
			if(messageQueue.Count > 0){
				textShower.text					= messageQueue[0].text;
				textShower.color				= messageQueue[0].color;
				textOutline.enabled				= messageQueue[0].useOutline;
				if(textOutline.enabled){
					textOutline.effectColor		= messageQueue[0].outlineColor;
				}
				// Texts at or above this length, 60 characters by default, use the slow show
				// animation, e.g. 75 characters play ShowSlow.
				if(textShower.text.Length >= stringLenthForLongDuration){
					animator.Play(UIToastItem.SHOWSLOW_ANIM);
				}else{
					animator.Play(UIToastItem.SHOW_ANIM);
				}
				isShowingToast = true;	
			}
		}
    }
    /// <summary>
    /// Logic before disable.
    /// </summary>
    void OnDisable(){
		// Disabling mid-toast drops every queued toast, not just the one on screen.
		if(isShowingToast){
			isShowingToast = false;
			messageQueue.Clear();
			animator.Play(UIToastItem.HIDE_ANIM);
		}
	}
	/// <summary>
	/// Showes the toast.
	/// 如果有传入文字 : 直接显示
    /// 如果没有传入文字 : LocalizationManager -> language text bank
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="text">Text.</param>
	public void ShowToast(string id, string text = null){
		//请注意Start是被延时的,而有可能在一开始就立刻呼叫ShowToast, 所以执行依赖于Start的Initialze()需要先判断
 		if(messageQueue == null){
			Initialze();
		}
		//塞入秀息表
		if(string.IsNullOrEmpty(id) || HasScheduledToast(id)){
			return;
		}
		messageQueue.Add(new ToastData(id, text, Color.white, false, Color.white));
		//Enable check
		if(gameObject.activeSelf == false){
			gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Shows the toast.
	/// If don't set text, use LocalizationManager setting
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="color">Color.</param>
	/// <param name="text">Text.</param>
	public void ShowToast(string id, Color color, string text = null){
		//请注意Start是被延时的,而有可能在一开始就立刻呼叫ShowToast, 所以执行依赖于Start的Initialze()需要先判断
		if(messageQueue == null){
			Initialze();
		}
		//塞入秀息表
		if(string.IsNullOrEmpty(id) || HasScheduledToast(id)){
			return;
		}
		messageQueue.Add(new ToastData(id, text, color, false, Color.white));
		if(gameObject.activeSelf == false){
			gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Shows the toast.
	/// If don't set text, use LocalizationManager setting
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="color">Color.</param>
	/// <param name="text">Text.</param>
	public void ShowToast(string id, Color color, Color outlineColor, string text = null){
		//请注意Start是被延时的,而有可能在一开始就立刻呼叫ShowToast, 所以执行依赖于Start的Initialze()需要先判断
		if(messageQueue == null){
			Initialze();
		}
		//塞入秀息表
		if(string.IsNullOrEmpty(id) || HasScheduledToast(id)){
			return;
		}
		// Only this overload turns on the outline; the others pass false so the outline is
		// disabled for their toasts.
		messageQueue.Add(new ToastData(id, text, color, true, outlineColor));
		if(gameObject.activeSelf == false){
			gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Initialze this instance.
	/// </summary>
	private	void Initialze(){
		animator				= GetComponent<Animation>();
		// Hide is played first so the item starts out of view before any toast is shown.
		animator.Play(UIToastItem.HIDE_ANIM);
		messageQueue			= new List<ToastData>();
		// With autoDisable the object is deactivated here even if a toast is about to be queued;
		// the ShowToast caller re-enables it right after.
		if(autoDisable){
			gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Check if has the scheduled toast.
	/// </summary>
	/// <param name="id"></param>
	/// <returns>If true, it means has same id scheduled on toastList</returns>
	private	bool HasScheduledToast(string id){
		for(int i = 0;i < messageQueue.Count;i++){
			if(messageQueue[i].id.Equals(id)){
				return true;
			}
		}
		return false;
	}
}
