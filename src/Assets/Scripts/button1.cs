/*
 * Toggles a window and thirteen assigned transforms between two placements each time the mouse is
 * released over this object's collider. A single bool records which placement is current, so
 * successive releases alternate between pushing everything forward and pulling it back. The
 * forward and backward passes use different tests to decide which transforms to skip. As a result,
 * a transform moved forward is moved back only if the backward test passes at that moment.
 */
using System;
using UnityEngine;
[System.Serializable]
public class button1 : MonoBehaviour 
{	
	public Transform window;
	public Transform obj1;
	public Transform obj2;
	public Transform obj3;
	public Transform obj4;
	public Transform obj5;
	public Transform obj6;
	public Transform obj7;
	public Transform obj8;
	public Transform obj9;
	public Transform obj10;
	public Transform obj11;
	public Transform obj12;
	public Transform obj13;
	
	/// <summary>
	/// False means the next release runs the forward pass, and true means it runs the backward
	/// pass.
	/// </summary>
	public bool flag = false;
	public objects otherScript;
	
	public virtual void  Update()
	{
	}

	
	public virtual void  OnMouseUp()
	{
		if (flag == false) {
			Debug.Log("SELECTe basildi");
			// Translate works on local axes by default, so these offsets run along each object's
			// own z axis rather than world z.
			window.Translate(0, 0, 400);
			
			// Transforms whose world z is exactly 250 stay where they are; because the test is
			// exact float equality, a z of 250.0001 is still moved by 401.
			if (obj1.position.z == 250) {
				
			} else {
				obj1.Translate(0, 0, 401);
			}
			if (obj2.position.z == 250) {
				
			} else {
				obj2.Translate(0, 0, 401);
			}
			if (obj3.position.z == 250) {
				
			} else {
				obj3.Translate(0, 0, 401);
			}
			if (obj4.position.z == 250) {
				
			} else {
				obj4.Translate(0, 0, 401);
			}
			if (obj5.position.z == 250) {
				
			} else {
				obj5.Translate(0, 0, 401);
			}
			if (obj6.position.z == 250) {
				
			} else {
				obj6.Translate(0, 0, 401);
			}
			if (obj7.position.z == 250) {
				
			} else {
				obj7.Translate(0, 0, 401);
			}
			if (obj8.position.z == 250) {
				
			} else {
				obj8.Translate(0, 0, 401);
			}
			if (obj9.position.z == 250) {
				
			} else {
				obj9.Translate(0, 0, 401);
			}
			if (obj10.position.z == 250) {
				
			} else {
				obj10.Translate(0, 0, 401);
			}
			if (obj11.position.z == 250) {
				
			} else {
				obj11.Translate(0, 0, 401);
			}
			if (obj12.position.z == 250) {
				
			} else {
				obj12.Translate(0, 0, 401);
			}
			if (obj13.position.z == 250) {
				
			} else {
				obj13.Translate(0, 0, 401);
			}
			
			// The flip happens only after every transform has been handled, so the next release
			// runs the opposite pass.
			flag = true;
		} else {
			Debug.Log("Pencereyi kapat");
			// Undoes the window's 400 offset from the forward pass.
			window.Translate(0, 0, -400);
			
			// Here the skip test uses world y at or below -26 instead of z; for example, an object
			// at y -30 stays put even if the forward pass moved it.
			if (obj1.position.y <= -26) {} else {
				obj1.Translate(0, 0, -401);
			}
			if (obj2.position.y <= -26) {} else {
				obj2.Translate(0, 0, -401);
			}
			if (obj3.position.y <= -26) {} else {
				obj3.Translate(0, 0, -401);
			}
			if (obj4.position.y <= -26) {} else {
				obj4.Translate(0, 0, -401);
			}
			if (obj5.position.y <= -26) {} else {
				obj5.Translate(0, 0, -401);
			}
			if (obj6.position.y <= -26) {} else {
				obj6.Translate(0, 0, -401);
			}
			if (obj7.position.y <= -26) {} else {
				obj7.Translate(0, 0, -401);
			}
			if (obj8.position.y <= -26) {} else {
				obj8.Translate(0, 0, -401);
			}
			if (obj9.position.y <= -26) {} else {
				obj9.Translate(0, 0, -401);
			}
			if (obj10.position.y <= -26) {} else {
				obj10.Translate(0, 0, -401);
			}
			if (obj11.position.y <= -26) {} else {
				obj11.Translate(0, 0, -401);
			}
			if (obj12.position.y <= -26) {} else {
				obj12.Translate(0, 0, -401);
			}
			if (obj13.position.y <= -26) {} else {
				obj13.Translate(0, 0, -401);
			}
			flag = false;
		}
	}
}
