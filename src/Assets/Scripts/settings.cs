using System;
using UnityEngine;

[Serializable]
public class settings : MonoBehaviour
{
	public settings() : base()
	{
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Debug.Log("Settings is pressed!");
	}

	public virtual void Main()
	{
	}
}
