/*
 * Writes a console message when this object's collider is clicked and does nothing more.
 */
using System;
using UnityEngine;

[Serializable]
public class start : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("Start Game is pressed!");
	}

	public virtual void Main()
	{
	}
}
