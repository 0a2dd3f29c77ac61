/*
 * Abstract component base whose subclasses report a child count.
 */
using UnityEngine;

public abstract class AssetBundleContainer : MonoBehaviour
{
	public abstract int GetChildCount();
}
