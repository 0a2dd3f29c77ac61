/*
 * On Start, reparents this object under Transform_ at its local origin with zero rotation.
 */
using UnityEngine;

public class ChildToTransform : MonoBehaviour 
{
	public Transform Transform_;

	void Start () 
	{
        transform.parent = Transform_;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.Euler(Vector3.zero);
    }
}
