/*
 * When particles hit this object, it starts floorEmitter emitting.
 */
using UnityEngine;

[System.Serializable]
public class oil : MonoBehaviour {

	public GameObject f;
	public GameObject floorEmitter;
	public int count = 0;
	public bool flag = false;
	
	void  Update (){
	}
	void OnParticleCollision(){
	   	floorEmitter.particleEmitter.emit = true;
  	}
}
