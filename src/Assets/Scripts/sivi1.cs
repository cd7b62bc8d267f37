/*
 * Mirrors the control flag of the linked musluk1 each frame. While the flag is set and y is at
 * least 115, this body tips about x and sinks; otherwise it freezes, and it clears biggerControl
 * when below 115.
 */
using System;
using UnityEngine;
[System.Serializable]
public class sivi1 : MonoBehaviour 
{	
	public musluk1 other;
	public GameObject muslukObject1;
	public bool thisControl;
	
	public virtual void  Awake(){
		other = (musluk1) muslukObject1.GetComponent("musluk1");
	}
	
	public virtual void  Update()
	{
		thisControl = other.control;
		
		if 	(thisControl){
			
			if(this.rigidbody.position.y >= 115)
			{	
				if (this.rigidbody.rotation.x == 90) {
					Debug.Log("aha döndü");
				}
				this.rigidbody.constraints = RigidbodyConstraints.None;
			    // Only y movement and x rotation stay free while the body sinks.
			    this.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
				this.transform.Rotate(Time.deltaTime * 15, 0, 0);
				Debug.Log(Time.deltaTime * 25);
				var position= this.rigidbody.position;
				// The step is 0.9 per frame, not scaled by time; from y 115.5, one frame reaches
				// 114.6, and the next frame freezes the body.
				position.y = this.rigidbody.position.y - 0.9F;
				this.rigidbody.position = position;
				
				return;
			}
		}
		
		if (this.rigidbody.position.y < 115) {
			this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			other.biggerControl = false;
		}
		else if (this.rigidbody.position.y >= 115) {
			this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
	}
}
