/*
 * Moves this object back and forth on x. On any collision, it adds 100 to the character's score
 * and removes itself. frame cycles through 0..199: values 100-199 move it one way at 100 units per
 * second, and 0-99 move it back.
 */
using UnityEngine;

[System.Serializable]
public class elmasx : MonoBehaviour {
	public int direction = -100;
	public int frame = 0;
	public GameObject character;
	public character_mid2 other;
	
	void Awake (){
		other = (character_mid2) character.GetComponent("character_mid2");
	}
	
	void Update () {
	 frame++;
	 frame = frame % 200;
	 if (frame > 99){
		Vector3 position = rigidbody.position;
		position.x += Time.deltaTime * direction;
		rigidbody.position = position;
	 }
	 else{
		Vector3 position = rigidbody.position;
		position.x -= Time.deltaTime * direction;
		rigidbody.position = position;
		 }
		 Debug.Log(other.number);
	}
	
	void OnCollisionEnter (Collision collision){
		other.number = other.number + 100;
		Destroy(gameObject);
	}
}
