/*
 * Alternates two textures every 50 frames. At count 50 texture 1 is shown; at count 100 texture 2
 * is shown and count resets to 0, which the increment then makes 1.
 */
using System;
[System.Serializable]
public class water : UnityEngine.MonoBehaviour
{
    public  UnityEngine.Texture2D water_tex_1;
    public  UnityEngine.Texture2D water_tex_2;
    public  int count;

    public virtual  void Update() {
        if (this.count == 50) {
            this.renderer.material.mainTexture = this.water_tex_1;
        }
        if (this.count == 100) {
            this.renderer.material.mainTexture = this.water_tex_2;
            this.count = 0;
        }
        this.count++;
    }
}
