/*
 * Releasing the mouse pushes button 50 units along its local z and starts a frame counter. 50
 * updates later, text and buton are moved 1000 units along their local z.
 */
using UnityEngine;

[System.Serializable]
public class oyna : MonoBehaviour {
	public Transform button;
	public int counter = 0;
	public bool flag = false;
	public GameObject buton;
	public GameObject text;
	
	void  Update (){
		if(flag == true){
            counter++;
            // counter keeps climbing after 50, so this move happens once.
            if (counter == 50){
                Debug.Log("Oyun basladi");
                text.transform.Translate(0,0,1000);
                buton.transform.Translate(0,0,1000);
            }
		}
	}
	
	void OnMouseUp (){
        button.Translate(0,0,50);
        flag = true;
    }
}
