/*
 * Instance returns the first active T, or adds one on a new object.
 */
using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour, new() {
	public static T Instance => FindObjectOfType<T> () ?? new GameObject (typeof(T).Name).AddComponent<T> ();
}
