/*
 * Detects a tap on this object's own collider. A press that raycasts through referenceCamera onto
 * this object arms the tap and sends FunctionDown to Caller. A release near the press point, with
 * the camera barely moved, sends Function to Caller.
 */
using UnityEngine;

public class Click3DController : MonoBehaviour {
	
	public Camera referenceCamera = null;
	public LayerMask mask;
	public float maxDistance = 999;
	public float tapTolerance = 20; //px
	public float cameraTolerance = 2; //units
	public GameObject Caller;
	public string Function;
	public string FunctionDown;
	
	bool isTapping = false;
	Vector3 tappingPoint;
	Vector3 tappingCameraPosition;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The release counts only if the pointer moved less than tapTolerance pixels and the
		// camera less than cameraTolerance units since the press, so drags and camera pans are
		// ignored.
		if(isTapping && Input.GetMouseButtonUp(0) && Vector3.Distance(tappingPoint, Input.mousePosition) < tapTolerance
			&& Vector3.Distance( tappingCameraPosition, referenceCamera.transform.position)  < cameraTolerance)
		{
			
			isTapping = false;
			Caller.SendMessage(Function);
		}
		else if (Input.GetMouseButtonDown(0))
		{
			if(referenceCamera != null)
			{
				Ray ray = referenceCamera.ScreenPointToRay( Input.mousePosition );
				RaycastHit hit = new RaycastHit();

				if (Physics.Raycast( ray , out hit , maxDistance, mask))
				{
					GameObject source = hit.collider.gameObject;
					
					if ( source != null && source == this.gameObject ) 
					{
						isTapping = true;
						tappingPoint = Input.mousePosition;
						tappingCameraPosition = referenceCamera.transform.position;
						if(!string.IsNullOrEmpty( FunctionDown ))
						{
							Caller.SendMessage(FunctionDown, SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}
		// Any release disarms the tap, including one that failed the tolerance checks.
		if (Input.GetMouseButtonUp(0))
		{
			isTapping = false;
		}
	}
}
