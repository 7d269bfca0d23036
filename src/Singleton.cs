/*
 * Gives each manager type one lazily found instance, searching the scene with FindObjectOfType
 * until one is cached.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviourExtended where T:MonoBehaviourExtended {

	protected static T _instance;

	public static T Instance{
			get{
				if(_instance==null){
					_instance=(T)FindObjectOfType(typeof(T));
				}
				return _instance;
			}
	}
}
