// Stand-in for Stan's Assets' singletons (IOS Native's ISN_Singleton, Android Native's SA_Singleton): the one
// instance lives on its own object kept across scene loads, and is made anew once that object is gone.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T current;

	public static T instance
	{
		get
		{
			if (current == null)
			{
				var holder = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(holder);
				current = holder.AddComponent<T>();
			}
			return current;
		}
	}
	public static T Instance { get { return instance; } }
}

public abstract class ISN_Singleton<T> : SA_Singleton<T> where T : MonoBehaviour { }
