/*
 * Walks this object back and forth on x at 50 units per second, swapping two textures per
 * direction. path counts updates through 0..599: the first 300 move toward negative x with the
 * walkingRight textures, and the next 300 move back with the walkingLeft textures. frame wraps at
 * 12, so each texture shows for 6 updates.
 */
using UnityEngine;

[System.Serializable]
public class ineklong : MonoBehaviour {
	public int direction = -50;
	public Texture2D walkingRight1;
	public Texture2D walkingRight2;

	public Texture2D walkingLeft1;
	public Texture2D walkingLeft2;

	public int frame = 0;
	public int path = 0;
	
	void  Update (){
	          frame = frame % 12;
	          path = path % 600;
	          if ( path < 300){
			     Vector3 position = rigidbody.position;
    		     position.x += Time.deltaTime * direction;
    		     rigidbody.position = position;
    		     path++;
    		      if (frame < 6){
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
    		 position.x -= Time.deltaTime * direction;
    		 rigidbody.position = position;
    		 path++;
    		 if (frame < 6){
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
