using UnityEngine;

public class Manager<T> : MonoBehaviour where T : Manager<T>
{
	private static T instance;

	public static T Get()
	{
		// Until an Awake has run, the scene is searched for an instance.
		if (instance == null)
			instance = FindObjectOfType<T>();
		return instance;
	}

	public virtual void Awake()
	{
		instance = (T)this;
	}
}
