using UnityEngine;

public class Billboard : MonoBehaviour 
{
	public GameObject camera = null;
	public bool billboardXAxis = true;
	public bool billboardYAxis = true;
	public bool billboardZAxis = true;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	public void Update () 
	{
		if( camera != null )
		{
			// Rotating by the camera's rotation makes the object face the way the camera looks and
			// share its up vector. The axis flags are not read.
			transform.LookAt(transform.position + camera.transform.rotation * -Vector3.back, camera.transform.rotation * Vector3.up );
		}
	}
}
