using UnityEngine;

/// <summary>
/// Base of the scene's one-of-a-kind components. Instance finds the component in the scene the first
/// time it is asked for, so it works before the derived class's own Awake; it is null when there is none.
/// </summary>
public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
				_instance = (T)FindObjectOfType(typeof(T));
			return _instance;
		}
	}

	public static T instance
	{
		get { return Instance; }
		set { _instance = value; }
	}
}
