/*
 * Keeps children ordered by an integer z-order by mirroring them in a list whose index is used as
 * the sibling index. Children that are present at Awake get z-order 0.
 */
using UnityEngine;
using System.Collections.Generic;
using DALTETEC.Core;

public class ZOrderChildHandler : MonoBehaviour {
	private List<Tuple<int, Transform>> orderedChilds;
	
	void Awake() {
		orderedChilds = new List<Tuple<int, Transform>>();
		for(int i=0; i<transform.childCount; ++i)
			orderedChilds.Add(new Tuple<int, Transform>(0, transform.GetChild(i)));
	}
	
	public void AddChild(Transform child, int zOrder) {
		int idx=0;
		// Inserts before the first entry with a higher z-order, so children with equal orders stay
		// in the order they were added. For example, orders [0,0,5] with z 3 give index 2, and an
		// empty list gives 0.
		for(int i=0; i<orderedChilds.Count; ++i) {
			if(orderedChilds[i].First > zOrder) {
				idx = i;
				break;
			}
			if(orderedChilds.Count == i+1) {
				idx = orderedChilds.Count;
				break;
			}
		}
		orderedChilds.Insert(idx, new Tuple<int, Transform>(zOrder, child));
		child.SetParent(transform);
		child.SetSiblingIndex(idx);
	}
	
	public void RemoveChild(Transform child, Transform nextParent) {
		if(child.parent != transform) return;
		
		// remove the child from this container
		for(int i=0; i<orderedChilds.Count; ++i){
			if(orderedChilds[i].Second == child) {
				orderedChilds.RemoveAt(i);
				break;
			}
		}
		
		// move into the next container
		if(nextParent != null)
			child.SetParent(nextParent);
	}
}
