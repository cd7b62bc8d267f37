/*
 * When particles hit this object, it sets lamp_shot2 on the character_level2_task2 script of xxx.
 */
using UnityEngine;

[System.Serializable]
public class lamp2oil2 : MonoBehaviour {

	public character_level2_task2 otherScript;
	public GameObject xxx;

	void OnParticleCollision(){
		otherScript = (character_level2_task2)xxx.GetComponent("character_level2_task2");  
		otherScript.lamp_shot2 = true;
	}
}
