/*
 * Drives a keyboard-controlled character during one stage. It also places the camera and draws a
 * score number that other scripts add to. Update runs only while is_working_mid2 is true and
 * over_mid2 is false. It moves the rigidbody, swaps walking textures and starts jumps.
 * OnCollisionEnter clears on_air when the character is low enough, and that allows the next jump.
 * The stage ends when the character falls more than 100 units below path.
 */
using UnityEngine;

[System.Serializable]
public class character_mid2 : MonoBehaviour {
	/// <summary>
	/// Movement speed in units per second. With -300, pressing "right" moves the body toward
	/// negative x.
	/// </summary>
	public int direction = -300;
	public bool on_air = false;
	public Texture2D walkingRight1;
	public Texture2D walkingRight2;
	public Texture2D walkingRight3;
	public Texture2D walkingLeft1;
	public Texture2D walkingLeft2;
	public Texture2D walkingLeft3;
	public int frame = 0;
	public Camera main_camera;
	public float xposition;
	public GUIStyle score = new GUIStyle();
	public bool right_direction = true;
	public float first_y;
	/// <summary>
	/// Score drawn by OnGUI. The elmasx and elmasy scripts add 100 to it when they are hit.
	/// </summary>
	public int number;
	public GameObject bound;
	public GameObject rightbound;
	public bool over_mid2 = false;
	public bool is_working_mid2 = false;
	public GameObject path;
	void Awake (){
		first_y = rigidbody.position.y;
		GUI.contentColor = Color.green;
	}
	void  Update (){
	    if ( (over_mid2 == false) && (is_working_mid2 == true) )
	    {
	      xposition = rigidbody.position.x;
	      // Once the camera is past rightbound, it follows the character, 400 units behind on x.
	      if (Camera.main.transform.position.x > rightbound.transform.position.x)
	      {
	      Vector3 position = Camera.main.transform.position;
    	  position.x = rigidbody.position.x - 400;
    	  Camera.main.transform.position = position;
    	  }
	      
	      if(Input.GetKey("right")){
	      right_direction = true;
	      // Wraps the counter to 0..19 so the walk cycle repeats. Frames 0-4 and 10-14 show
	      // texture 1, 5-9 show texture 2, and 15-19 show texture 3.
	      frame = frame % 20;
	       // The body is moved only while grounded. Texture frames also advance only then.
	       if (on_air == false)
	       {
			Vector3 position = rigidbody.position;
    		position.x += Time.deltaTime * direction;
    		rigidbody.position = position;
    		}
			if (frame < 5 && on_air == false){
				renderer.material.mainTexture = walkingRight1;
				frame++;
				}
			else if(frame < 10 && on_air == false){
				renderer.material.mainTexture = walkingRight2;
				frame++;
				}
		   else if (frame < 15 && on_air == false){
				renderer.material.mainTexture = walkingRight1;
				frame++;
				}
		   else if(frame < 20 && on_air == false){
				renderer.material.mainTexture = walkingRight3;
				frame++;
				}
		   else{
				renderer.material.mainTexture = walkingRight3;
				Vector3 position = rigidbody.position;
    		    position.x += Time.deltaTime * direction*0.5f;
    		    rigidbody.position = position;
				}
		 }
		 
		 if ( Input.GetKey("left") ){
		 // Left movement is blocked unless the body is more than 10 units short of bound on x.
		 if (rigidbody.position.x < bound.transform.position.x - 10)
		 {
		  right_direction = false;  
		  frame = frame % 20;
			if (on_air == false)
	       {
			Vector3 position = rigidbody.position;
    		position.x -= Time.deltaTime * direction;
    		rigidbody.position = position;
    		}
			if (frame < 5 && on_air == false){
				renderer.material.mainTexture = walkingLeft1;
				frame++;
				}
			else if(frame < 10 && on_air == false){
				renderer.material.mainTexture = walkingLeft2;
				frame++;
				}
		   else if (frame < 15 && on_air == false){
				renderer.material.mainTexture = walkingLeft1;
				frame++;
				}
		   else if (frame < 20 && on_air == false){
				renderer.material.mainTexture = walkingLeft3;
				frame++;
				}
		   else{
				renderer.material.mainTexture = walkingLeft3;
				Vector3 position = rigidbody.position;
    		    position.x -= Time.deltaTime * direction*0.5f;
    		    rigidbody.position = position;
				}
		 }
		 }
		 
		 
		 // A jump sets an upward velocity of 300. on_air stays true until a qualifying collision,
		 // so holding "up" cannot jump again in mid-air.
		 if ( Input.GetKey("up") && on_air == false ){
		 	rigidbody.velocity = new Vector3(0,300,0);
		 	on_air = true;
		 }		 
		 
		 if ( Input.GetKeyUp("right")){
			renderer.material.mainTexture = walkingRight1;
			}
		 if ( Input.GetKeyUp("left")){
			renderer.material.mainTexture = walkingLeft1;
			}
		  // Dropping more than 100 below path sets over_mid2. From then on Update skips all input
		  // handling.
		  if (rigidbody.position.y < path.transform.position.y - 100)
	      {
	      over_mid2 = true;
	      }
	 	}
	}
	void OnCollisionEnter (Collision collision){
		// Only a collision below y = -80 counts as landing; contacts higher up leave on_air set.
		if (rigidbody.position.y < -80)
			on_air = false;
  	}
	void OnGUI (){
		score.fontSize = 35;
		// The "{0:0}" format prints the score with no decimals.
		string a = string.Format("{0:0}", number);
		GUI.Label(new Rect(400, 25, 100, 30), a, score);
	}
}
