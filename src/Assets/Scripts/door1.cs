/*
 * Animates a door through three textures as the character passes two x thresholds. While flag is
 * false and the character is left of door_open, counter counts frames: 25 shows pos1, 50 shows
 * pos2 and 75 shows pos3 and sets flag. After that, being left of door_close runs counter2 through
 * the same steps in reverse.
 */
using UnityEngine;

[System.Serializable]
public class door1 : MonoBehaviour {

	public int counter = 0;
	public int counter2 = 0;
	public bool flag = false;
	public bool flag_close = false;
	public Texture2D door1_pos1;
	public Texture2D door1_pos2;
	public Texture2D door1_pos3;
	public Rigidbody character;
	public GameObject door_open;
	public GameObject door_close;
	
	
	void  Update (){
		
	if ( flag == false)
	{
	if (character.position.x < door_open.transform.position.x)
	{
		// The counter only advances while the character stays past the threshold, so the animation
		// pauses when it steps back.
		counter++;
	     if ( counter == 25)
	     {
	     renderer.material.mainTexture = door1_pos1;
	     }
	     else if ( counter == 50) 
	     {
	     renderer.material.mainTexture = door1_pos2;
	     }
	     else if ( counter == 75)
	     {
	     renderer.material.mainTexture = door1_pos3;
	     flag = true;
	     }
	     // Returning here keeps the closing branch from also running in the same frame.
	     return;
	}
	}
	if ( flag == true)
	{
	if (character.position.x < door_close.transform.position.x)
	{
	 counter2++;
	     if ( counter2 == 25)
	     {
	     renderer.material.mainTexture = door1_pos3;
	     }
	     else if ( counter2 == 50) 
	     {
	     renderer.material.mainTexture = door1_pos2;
	     }
	     else if ( counter2 == 75)
	     {
	     renderer.material.mainTexture = door1_pos1;
	     flag = true;
		 }
	}
	}   
	}
	
}
