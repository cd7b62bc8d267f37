/*
 * A hit swaps in the broken texture and starts the oil counter. Only the first hit turns on
 * goEmitter. Update counts frames after a hit and turns emission off when count reaches exactly
 * 1000. count keeps rising after that, so emission stops only once.
 */
using UnityEngine;

[System.Serializable]
public class lamp : MonoBehaviour {

	public Texture2D lamp_broken;
	public GameObject goEmitter;
	public GameObject floorEmitter;
	public int count= 0;
	public bool oil_flag = false;
	public bool flag = false;
	public int coun2 = 0;
	public bool first_col = false;
	
	void  Update (){
	
  	if (oil_flag == true)
  	{
  	count++;
  	if (count == 1000)
	   	goEmitter.particleEmitter.emit = false;
	}
	}
	void OnCollisionEnter (Collision collision){
		renderer.material.mainTexture = lamp_broken;
		oil_flag = true;
		if (first_col == false)
		{
			first_col = true;
	   		goEmitter.particleEmitter.emit = true;
		}
  	}
}
