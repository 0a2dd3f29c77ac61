/*
 * Sets the layer of this object and every descendant, depth first, to this object's own layer.
 */
using UnityEngine;

public class AutoLayerChilds : MonoBehaviour
{
	public void AutoLayer()
	{
		int layer = base.gameObject.layer;
		ChangeLayer(base.transform, layer);
	}

	private void ChangeLayer(Transform baseTrans, int layer)
	{
		baseTrans.gameObject.layer = layer;
		for (int i = 0; i < baseTrans.childCount; i++)
		{
			ChangeLayer(baseTrans.GetChild(i), layer);
		}
	}
}
