/*
 * Logs a console message when this object's collider is clicked; nothing else happens.
 */
using System;
using UnityEngine;

[Serializable]
public class settings : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("Settings is pressed!");
	}

	public virtual void Main()
	{
	}
}
