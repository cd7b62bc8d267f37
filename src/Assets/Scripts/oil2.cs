/*
 * When particles hit this object, it logs a message and sets lamp_shot1 on the
 * character_level2_task2 script of xxx.
 */
using UnityEngine;

[System.Serializable]
public class oil2 : MonoBehaviour {

	public character_level2_task2 otherScript;
	public GameObject xxx;

	void OnParticleCollision(){
		Debug.Log("Collision2 oldu");
		otherScript = (character_level2_task2)xxx.GetComponent("character_level2_task2");
		otherScript.lamp_shot1 = true;
	}
}
