/*
 * Releasing the mouse pushes button 50 units along its local z. 70 updates later, window moves 500
 * units along its local z, once.
 */
using UnityEngine;

[System.Serializable]
public class yardim : MonoBehaviour {
	public Transform button;
	public Transform window;
	public int counter = 0;
	public bool flag = false;
	
	void  Update (){
		if(flag == true){
		    counter++;
		    if (counter == 70){
		        window.Translate(0,0,500);
		    }
		}
	}
	
	void OnMouseUp (){
	    button.Translate(0,0,50);
	    flag = true;
	}
}
