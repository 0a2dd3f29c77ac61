/*
 * Keeps this component's GameObject alive across scene loads once it wakes.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour 
{
	void Awake () 
	{
		DontDestroyOnLoad(gameObject);	
	}
}
