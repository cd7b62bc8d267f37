/*
 * Walks this object back and forth on x at 40 units per second, swapping two textures per
 * direction. Because direction is negative and x < 300 subtracts it, the first 300 of each 600
 * updates move toward positive x with walkingRight textures. The next 300 move back with
 * walkingLeft textures. frame wraps at 20, so each texture shows for 10 updates.
 */
using UnityEngine;

[System.Serializable]
public class inekters : MonoBehaviour {
	public int direction = -40;
	public Texture2D walkingRight1;
	public Texture2D walkingRight2;

	public Texture2D walkingLeft1;
	public Texture2D walkingLeft2;

	public int frame = 0;
	public int x = 0;
	
	void  Update (){
	          frame = frame % 20;
	          x = x % 600;
	          if ( x < 300){
			     Vector3 position = rigidbody.position;
    		     position.x -= Time.deltaTime * direction;
    		     rigidbody.position = position;
    		     x++;
    		      if (frame < 10){
				  renderer.material.mainTexture = walkingRight1;
				  frame++;
			  }
			  else{
				renderer.material.mainTexture = walkingRight2;
				frame++;
			 }
	 }
	 else{
			 Vector3 position = rigidbody.position;
    		 position.x += Time.deltaTime * direction;
    		 rigidbody.position = position;
    		 x++;
    		 if (frame < 10){
				  renderer.material.mainTexture = walkingLeft1;
				  frame++;
			  }
			  else{
				renderer.material.mainTexture = walkingLeft2;
				frame++;
			 }
		 }
	}
}
