using System;
using UnityEngine;

[Serializable]
public class start : MonoBehaviour
{
	public start() : base()
	{
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("Start Game is pressed!");
	}

	public virtual void Main()
	{
	}
}
