/*
 * Contract for pager pages: set up with a rect, shown per position with data, and torn down.
 */
using UnityEngine;

public abstract class ViewPagerPage : MonoBehaviour {

	
	public abstract void OnCreate(Rect rect);
	public abstract void OnShowPage(int position, object data);
	public abstract void OnDestroy();
		
}
