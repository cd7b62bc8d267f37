/*
 * Places a floating object beside a marker cube on mouse release, then animates its y each frame
 * according to object_type. Types 0 and 2 bob up and down, and type 1 sinks for a fixed number of
 * frames. Type 3 sinks, then rises back to first_position_y and becomes type 2 again.
 * OnCollisionStay moves a type 2 object into type 3 after enough contact callbacks. Both methods
 * share count, on_object_count and flag2 as one small state machine.
 */
using System;
[System.Serializable]
public class objects : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Vertical offset from the cube's y at which the object is placed.
    /// </summary>
    public  float deltaOfObject;
    public  float deltaX;
    public  float deltaY;
    public  int count;
    /// <summary>
    /// 0 and 2 bob, 1 sinks, and 3 is the temporary sink-and-rise state entered from 2.
    /// </summary>
    public  int object_type;
    public  bool on_water;
    public  int position_y;
    public  UnityEngine.GameObject cube;
    public  bool flag;
    public  bool flag1;
    public  bool flag2;
    public  int on_object_count;
    /// <summary>
    /// Height at placement; type 3 rises until it reaches this again.
    /// </summary>
    public  float first_position_y;

    public objects() {
        this.deltaX = 0.2f;
        this.deltaY = 0.2f;
    }

    public virtual  void Update() {
        if (this.on_water) {
            if (this.object_type == 0) {
                {
                    // 140-frame period: 70 frames down, then 70 up, by deltaY each. With deltaY
                    // 0.2, the object dips 14 units below its start and returns.
                    if (this.count == 140) {
                        this.count = 0;
                    }
                    if (this.count < 70) {
                        var pos = this.transform.position;
                        pos.y -= this.deltaY;
                        this.transform.position = pos;
                        this.count++;
                    }
                    else {
                        if (this.count >= 70 && this.count < 140) {
                            var pos = this.transform.position;
                            pos.y += this.deltaY;
                            this.transform.position = pos;
                            this.count++;
                        }
                    }
                }
            }
            else {
                if (this.object_type == 1) {
                    {
                        // Sinks 0.6 units per frame for 800 frames, 480 units in total, then stays
                        // still.
                        if (this.count < 800) {
                            var pos = this.transform.position;
                            pos.y -= 3 * this.deltaY;
                            this.transform.position = pos;
                            this.count++;
                        }
                    }
                }
                else {
                    if (this.object_type == 2) {
                        {
                            if (this.count == 140) {
                                this.count = 0;
                            }
                            if (this.count < 70) {
                                var pos = this.transform.position;
                                pos.y -= this.deltaY;
                                this.transform.position = pos;
                                this.count++;
                            }
                            else {
                                if (this.count >= 70 && this.count < 140) {
                                    var pos = this.transform.position;
                                    pos.y += this.deltaY;
                                    this.transform.position = pos;
                                    this.count++;
                                }
                            }
                        }
                    }
                    else {
                        // Sinks 1 unit per frame for 150 frames, then flag2 switches to the rising
                        // phase.
                        if (this.object_type == 3 && !this.flag2) {
                            if (this.count < 150) {
                                var pos = this.transform.position;
                                pos.y -= 5 * this.deltaY;
                                this.transform.position = pos;
                                this.count++;
                            }
                            else {
                                this.flag2 = true;
                            }
                        }
                        else {
                            // Rises 1 unit per frame; the last step can overshoot first_position_y
                            // by less than one unit.
                            if (this.flag2 && this.transform.position.y < this.first_position_y) {
                                var pos = this.transform.position;
                                pos.y += 5 * this.deltaY;
                                this.transform.position = pos;
                                this.count++;
                            }
                            else {
                                if (this.flag2 && this.transform.position.y >= this.first_position_y) {
                                    // Returns to bobbing from count 0. The contact counter is
                                    // cleared, so five more stay callbacks are needed to sink
                                    // again.
                                    this.object_type = 2;
                                    this.on_water = true;
                                    this.count = 0;
                                    this.on_object_count = 0;
                                    this.flag2 = false;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual  void OnMouseUp() {
        if (!this.on_water) {
            // Placement is refused once the cube's x is at or below -11050.
            if (this.cube.transform.position.x > -11050) {
                var pos = this.transform.position;
                pos.x = this.cube.transform.position.x;
                pos.y = this.cube.transform.position.y + this.deltaOfObject;
                pos.z = 250;
                this.transform.position = pos;
                // Read after the move, so it holds the placed height: cube y plus deltaOfObject.
                this.first_position_y = this.transform.position.y;
                if (this.object_type != 1) {
                    var cubePos = this.cube.transform.position;
                    // Shifts the cube 250 units toward lower x so the next object lands beside
                    // this one; type 1 objects leave the cube in place.
                    cubePos.x -= 250;
                    this.cube.transform.position = cubePos;
                }
                this.on_water = true;
            }
        }
    }

    public virtual  void OnCollisionStay(UnityEngine.Collision collision) {
        // Logs on every physics stay callback, for any object type.
        UnityEngine.Debug.Log("amanıın!");
        if (this.on_water && this.object_type == 2) {
            // Counts stay callbacks, not distinct collisions, so one lasting contact reaches 5
            // after five physics steps.
            this.on_object_count++;
            if (this.on_object_count >= 5) {
                this.object_type = 3;
                // Restarting count lets the type 3 sink run its full 150 frames.
                this.count = 0;
            }
        }
    }
}
