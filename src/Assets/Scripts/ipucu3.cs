/*
 * Toggles a tagged hint object between two depths on each click. The first click pushes the object
 * tagged ipucu3 to z 500 and sets flag. From then on, Update retextures the tip3 object every
 * frame. The next click brings the hint to z -1000.
 */
using UnityEngine;

[System.Serializable]
public class ipucu3 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Either 0 or 1; flips on every click.
    /// </summary>
    public  int behind;
    public  bool flag;
    public  UnityEngine.Texture2D second;

    public virtual  void Update() {
        if (this.flag) {
            UnityEngine.GameObject.FindGameObjectWithTag("tip3").renderer.material.mainTexture = this.second;
        }
    }

    public virtual  void OnMouseDown() {
        if (this.behind == 0) {
            this.behind = 1;
            var tipPos = UnityEngine.GameObject.FindGameObjectWithTag("ipucu3").transform.position;
            tipPos.z = 500;
            UnityEngine.GameObject.FindGameObjectWithTag("ipucu3").transform.position = tipPos;
            this.flag = true;
        }
        else {
            this.behind = 0;
            var tipPos = UnityEngine.GameObject.FindGameObjectWithTag("ipucu3").transform.position;
            tipPos.z = -1000;
            UnityEngine.GameObject.FindGameObjectWithTag("ipucu3").transform.position = tipPos;
        }
    }
}
