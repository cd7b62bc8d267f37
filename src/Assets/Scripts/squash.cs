/*
 * A collision shows squash02 and starts a frame count. At 10 it shows squash03. At 15 it shows
 * squash04, moves key1 80 units along its local z and enables clicking. The first click after that
 * places key1 at fixed coordinates and sets over_mid3 on karakter's character_level2_task2. While
 * flag2 is true, the count is held at 0.
 */
using UnityEngine;

[System.Serializable]
public class squash : MonoBehaviour {
	public bool flag = true;
	public bool flag2 = true;
	public bool coll_flag = false;
	public Texture2D squash01;
	public Texture2D squash02;
	public Texture2D squash03;
	public Texture2D squash04;
	public GameObject karakter;
	public character_level2_task2  script;
	public Transform key1;
	public int counter = 0;
	
	void  Update (){
	  if (flag2 == false)
      {
  	    counter++;
  	    if (counter == 10)
  		 renderer.material.mainTexture = squash03;
  		 else if (counter == 15)
  		 {
  		 renderer.material.mainTexture = squash04;
		 key1.Translate(0,0,80);
		 coll_flag = true;
  		 }
      }
      else
      counter = 0;
	}
	
	void OnMouseUp (){
	// flag limits the key pickup to one click, and coll_flag blocks it until the animation has
	// finished.
	if (flag == true && coll_flag == true){
		key1.position = new Vector3(-41372, 337, 70);
		flag = false;
		script = (character_level2_task2)karakter.GetComponent("character_level2_task2");
		script.over_mid3 = true;
		}
		
	}
  	
  	void OnCollisionEnter (Collision collision){
		renderer.material.mainTexture = squash02;
		flag2 = false; 
  	}
}
