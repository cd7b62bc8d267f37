/*
 * Exposes one inspector-editable float, initialTime, defaulting to 10; Start does nothing.
 */
using System;
using UnityEngine;
[System.Serializable]
public class b : MonoBehaviour 
{
	public float initialTime = 10.0F;
	
	public virtual void  Start()
	{
	}
	
}
