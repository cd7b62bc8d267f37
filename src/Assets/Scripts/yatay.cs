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
        if (((int)this.count) == (((int)((this.range * 2))))) {
            this.count = 0;
        }
        if ((((int)this.count) < ((int)this.range))) {
            var pos = this.transform.position;
            pos.x = (pos.x - this.deltaX);
            this.transform.position = pos;
            this.count = (((int)this.count) + 1);
        }
        else {
            if ((((int)this.count) >= ((int)this.range) && ((int)this.count) < ((int)((this.range * 2))))) {
                var pos = this.transform.position;
                pos.x = (pos.x + this.deltaX);
                this.transform.position = pos;
                this.count = (((int)this.count) + 1);
            }
        }
    }
}
