/*
 * Each click on this object toggles behind between 0 and 1 and moves the object tagged ipucu2 to
 * world z 500 or -1000 in turn. The first click also sets flag.
 */
using System;
using UnityEngine;
[System.Serializable]
public class ipucu2 : MonoBehaviour 
{	
	public int behind;
	public bool flag;
	public Texture2D second;
	
	public virtual void  Update()
	{
		// flag is never cleared, so once set, the tip2 texture is reassigned every frame.
		if (flag == true) {
			GameObject.FindGameObjectWithTag("tip2").renderer.material.mainTexture = second;
		}
	}
	
	public virtual void  OnMouseDown()
	{
		if (behind == 0) {
			behind = 1;
			var position = GameObject.FindGameObjectWithTag("ipucu2").transform.position;
			position.z = 500;
			GameObject.FindGameObjectWithTag("ipucu2").transform.position = position;
			flag = true;
		} else {
			behind = 0;
			var position = GameObject.FindGameObjectWithTag("ipucu2").transform.position;
			position.z = -1000;
			GameObject.FindGameObjectWithTag("ipucu2").transform.position = position;		
		}
	}
}
