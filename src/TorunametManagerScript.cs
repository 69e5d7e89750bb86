/*
 * Keeps the instance that awoke most recently in the static field.
 */
using UnityEngine;

public class TorunametManagerScript : MonoBehaviour {

	public static TorunametManagerScript instance;

	void Awake()
	{
		instance = this;
	}
}
