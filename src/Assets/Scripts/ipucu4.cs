/*
 * Each click toggles ipucu between z = 500 and z = -1000. The first click also sets flag, which is
 * never cleared. From then on, every Update sets the texture of the object tagged "tip4" to
 * second.
 */
using UnityEngine;

[System.Serializable]
public class ipucu4 : MonoBehaviour {
	public int behind  = 0;
	public bool flag = false;
	public Texture2D second;
	public GameObject ipucu;

	void  Update (){
		 if (flag == true)
		 	GameObject.FindGameObjectWithTag("tip4").renderer.material.mainTexture= second; 
	  }
	void OnMouseDown (){
		if (behind == 0)
		{
		behind = 1;
		int a = 500;
		Vector3 position = ipucu.transform.position;
    	position.z = a;
    	ipucu.transform.position = position;
    	flag = true;
		}
		else
		{
		behind = 0;
		int a = -1000;
		Vector3 position = ipucu.transform.position;
    	position.z = a;
    	ipucu.transform.position = position;
		}
	}
}
