/*
 * Moves the object back and forth along x by deltaX per frame. count starts at 125, half of range,
 * so with the defaults the object first moves 125 units toward lower x, then 250 back, then 250
 * again. It swings 125 units either side of its starting x.
 */
using System;
[System.Serializable]
public class yatay : UnityEngine.MonoBehaviour
{
    public  int count;
    public  float deltaX;
    public  int range;

    public yatay() {
        this.count = 125;
        this.deltaX = 1;
        this.range = 250;
    }

    public virtual  void Update() {
        if (this.count == this.range * 2) {
            this.count = 0;
        }
        if (this.count < this.range) {
            var pos = this.transform.position;
            pos.x -= this.deltaX;
            this.transform.position = pos;
            this.count++;
        }
        else {
            if (this.count >= this.range && this.count < this.range * 2) {
                var pos = this.transform.position;
                pos.x += this.deltaX;
                this.transform.position = pos;
                this.count++;
            }
        }
    }
}
