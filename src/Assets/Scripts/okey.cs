/*
 * Runs a two-part completion check and its reward sequence. A click sets flag, and the next Update
 * accepts it only if the gameControl fields of both linked liquid components are true. On success
 * the code destroys every object tagged l1t1objects, shifts this body and two tagged objects along
 * z, and marks finished. In later frames the texture of the tahta object then cycles through four
 * images. All Update work is gated on over_l1t1 being false and is_working_l1t1 being true.
 */
using System;
using UnityEngine;
[System.Serializable]
public class okey : MonoBehaviour 
{
	public liquidx otherObject1;
	public GameObject controlObject1;
	
	public bool otherGameControl1;
	
	public liquidx2 otherObject2;
	public GameObject controlObject2;
	
	public bool otherGameControl2;
	
	public bool flag;
	public bool over_l1t1;
	public bool is_working_l1t1;
	public bool finished;
	
	public Texture2D walkingRight1;
	public Texture2D walkingRight2;
	public Texture2D walkingRight3;
	
	public Texture2D walkingLeft1;
	public Texture2D walkingLeft2;
	public Texture2D walkingLeft3;
	
	public int frame;
	public int direction = -300;
	public bool on_air;
	
	public int frame2;
	public GameObject wood; 
	public Texture2D open1;
	public Texture2D open2;
	public Texture2D open3;
	public Texture2D open4;
	public Rigidbody anahtar;

	public virtual void  Awake(){
		// Components are looked up by their type-name strings, so controlObject1 and
		// controlObject2 must be assigned before Awake runs.
		otherObject1 = (liquidx) controlObject1.GetComponent("liquidx");
		otherObject2 = (liquidx2) controlObject2.GetComponent("liquidx2");
	}
	
	public virtual void  OnMouseDown(){
		flag = true;
	}
	
	public virtual void  Update()
	{
        if (!this.over_l1t1 && this.is_working_l1t1) {
            // Each image shows for ten frames: frames 0–9 show open1, 10–19 open2, 20–29 open3 and
            // 30–39 open4, after which the texture stays on open4.
            if (this.finished) {
                Debug.Log("finished");
                if (this.frame < 10) {
                    this.wood = GameObject.FindGameObjectWithTag("tahta");
                    this.wood.renderer.material.mainTexture = this.open1;
                    this.frame++;
                }
                else if (this.frame < 20) {
                    this.wood = GameObject.FindGameObjectWithTag("tahta");
                    this.wood.renderer.material.mainTexture = this.open2;
                    this.frame++;
                }
                else if (this.frame < 30) {
                    this.wood = GameObject.FindGameObjectWithTag("tahta");
                    this.wood.renderer.material.mainTexture = this.open3;
                    this.frame++;
                    
                    // When frame steps from 29 to 30, gravity is switched on for anahtar, once.
                    if (this.frame == 30) {
                        this.anahtar.useGravity = true;
                    }
                }
                else if (this.frame < 40) {
                    this.wood = GameObject.FindGameObjectWithTag("tahta");
                    this.wood.renderer.material.mainTexture = this.open4;
                    this.frame++;
                }
            }
            this.otherGameControl1 = this.otherObject1.gameControl;
            this.otherGameControl2 = this.otherObject2.gameControl;
            if (this.otherGameControl1 && this.otherGameControl2 && this.flag) {
                this.finished = true;
                this.flag = false;
                GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("l1t1objects");
                for (int i = 0; i < gameObjects.Length; i++) {
                    UnityEngine.Object.Destroy(gameObjects[i]);
                }
                Debug.Log("clear");
                var position = this.rigidbody.position;
                // Moves this body 500 closer along world z relative to where it was.
                position.z = this.rigidbody.position.z - 500;
                this.rigidbody.position = position;
                
                var position2 = GameObject.FindGameObjectWithTag("kapion").transform.position;
                position2.z = 890;
                GameObject.FindGameObjectWithTag("kapion").transform.position = position2;
                
                var position3 = GameObject.FindGameObjectWithTag("kapiarka").transform.position;
                position3.z = 100;
                GameObject.FindGameObjectWithTag("kapiarka").transform.position = position3;
            }
            else {
                // A click made while either gameControl is false is discarded rather than kept
                // until both become true.
                this.flag = false;
            }
        }
	}

}
