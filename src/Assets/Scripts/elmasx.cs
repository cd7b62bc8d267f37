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
	    float a = rigidbody.position.x + Time.deltaTime * direction;
		Vector3 position = rigidbody.position;
		position.x = a;
		rigidbody.position = position;
	 }
	 else{
		float a = rigidbody.position.x - Time.deltaTime * direction;
		Vector3 position = rigidbody.position;
		position.x = a;
		rigidbody.position = position;
		 }
		 Debug.Log(other.number);
	}
	
	void OnCollisionEnter (Collision collision){
		other.number = other.number + 100;
		Destroy(gameObject);
	}
}
