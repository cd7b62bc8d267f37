/*
 * Runs one walking task while is_working_l1t2 is true and over_l1t2 is false. Each Update makes
 * the camera and a text object follow the character and returns it to l_border after a fall. It
 * also handles arrow-key walking and jumping inside the strip between r_border and l_border.
 * Crossing below r_border's x sets over_l1t2, after which Update does nothing. on_air gates both
 * walking speed and further jumps; it is set by the jump and cleared only by contacts beneath the
 * body.
 */
using System;
[System.Serializable]
public class level1_task2_character : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Signed speed in units per second. At -300, holding right lowers x by 0.02 s × -300 = 6 units
    /// per frame, and holding left raises it by the same amount.
    /// </summary>
    public  int direction;
    public  bool on_air;
    public  UnityEngine.Texture2D walkingRight1;
    public  UnityEngine.Texture2D walkingRight2;
    public  UnityEngine.Texture2D walkingRight3;
    public  UnityEngine.Texture2D walkingLeft1;
    public  UnityEngine.Texture2D walkingLeft2;
    public  UnityEngine.Texture2D walkingLeft3;
    public  UnityEngine.Rigidbody temp_arrow_Right;
    public  UnityEngine.Rigidbody temp_arrow_Left;
    public  int frame;
    public  bool lamp_shot1;
    public  bool lamp_shot2;
    public  UnityEngine.Camera main_camera;
    /// <summary>
    /// Records the last direction walked; set by the key blocks below.
    /// </summary>
    public  bool right_direction;
    public  UnityEngine.GameObject text;
    public  UnityEngine.GameObject l_border;
    public  UnityEngine.GameObject r_border;
    /// <summary>
    /// Once true it stays true in this class, which ends all per-frame work.
    /// </summary>
    public  bool over_l1t2;
    /// <summary>
    /// This class never sets it; until it is true, Update does nothing.
    /// </summary>
    public  bool is_working_l1t2;

    public level1_task2_character() {
        this.direction = -300;
        this.right_direction = true;
    }

    public virtual  void Update() {
        if (!this.over_l1t2 && this.is_working_l1t2) {
            {
                var camPos = UnityEngine.Camera.main.transform.position;
                // Keeps the camera's x 400 below the character's x every frame.
                camPos.x = this.GetComponent<UnityEngine.Rigidbody>().position.x - 400;
                UnityEngine.Camera.main.transform.position = camPos;
                // A body that drops below y -500 is put back at l_border's x and y -137, with its
                // velocity left unchanged.
                if (this.GetComponent<UnityEngine.Rigidbody>().transform.position.y < -500) {
                    var fallPos = this.GetComponent<UnityEngine.Rigidbody>().transform.position;
                    fallPos.x = this.l_border.transform.position.x;
                    fallPos.y = -137;
                    this.GetComponent<UnityEngine.Rigidbody>().transform.position = fallPos;
                }
                var vect = this.text.transform.position;
                // The text stays 45 units toward higher x from the character.
                vect.x = this.transform.position.x + 45;
                this.text.transform.position = vect;
                // Checked before the movement below, so a crossing is detected on the following
                // Update. The rest of that Update still runs, but the right key no longer moves
                // the body because it is now below r_border.
                if (this.GetComponent<UnityEngine.Rigidbody>().position.x < this.r_border.transform.position.x) {
                    this.over_l1t2 = true;
                }
                if (UnityEngine.Input.GetKey("right")) {
                    // Right moves the body only while its x is at or above r_border, so it can
                    // step past that border once, which ends the task.
                    if (this.GetComponent<UnityEngine.Rigidbody>().position.x >= this.r_border.transform.position.x) {
                        this.right_direction = true;
                        // Frames 0-4 and 10-14 show texture 1, 5-9 texture 2 and 15-19 texture 3.
                        // After the modulo one ground branch always matches, so the last else runs
                        // only in the air.
                        this.frame = this.frame % 20;
                        if (!this.on_air) {
                            var pos = this.GetComponent<UnityEngine.Rigidbody>().position;
                            pos.x += UnityEngine.Time.deltaTime * this.direction;
                            this.GetComponent<UnityEngine.Rigidbody>().position = pos;
                        }
                        if (this.frame < 5 && !this.on_air) {
                            this.renderer.material.mainTexture = this.walkingRight1;
                            this.frame++;
                        }
                        else {
                            if (this.frame < 10 && !this.on_air) {
                                this.renderer.material.mainTexture = this.walkingRight2;
                                this.frame++;
                            }
                            else {
                                if (this.frame < 15 && !this.on_air) {
                                    this.renderer.material.mainTexture = this.walkingRight1;
                                    this.frame++;
                                }
                                else {
                                    if (this.frame < 20 && !this.on_air) {
                                        this.renderer.material.mainTexture = this.walkingRight3;
                                        this.frame++;
                                    }
                                    else {
                                        // Airborne drift at half speed, e.g. 3 units toward lower
                                        // x per 0.02 s frame.
                                        this.renderer.material.mainTexture = this.walkingRight3;
                                        var pos = this.GetComponent<UnityEngine.Rigidbody>().position;
                                        pos.x += UnityEngine.Time.deltaTime * this.direction * 0.5f;
                                        this.GetComponent<UnityEngine.Rigidbody>().position = pos;
                                    }
                                }
                            }
                        }
                    }
                }
                if (UnityEngine.Input.GetKey("left")) {
                    // Left moves the body only while its x is below l_border, so it can end at
                    // most one step past it. Together with the right check, this bounds the
                    // walkable strip.
                    if (this.GetComponent<UnityEngine.Rigidbody>().position.x < this.l_border.transform.position.x) {
                        this.right_direction = false;
                        this.frame = this.frame % 20;
                        if (!this.on_air) {
                            var pos = this.GetComponent<UnityEngine.Rigidbody>().position;
                            pos.x -= UnityEngine.Time.deltaTime * this.direction;
                            this.GetComponent<UnityEngine.Rigidbody>().position = pos;
                        }
                        if (this.frame < 5 && !this.on_air) {
                            this.renderer.material.mainTexture = this.walkingLeft1;
                            this.frame++;
                        }
                        else {
                            if (this.frame < 10 && !this.on_air) {
                                this.renderer.material.mainTexture = this.walkingLeft2;
                                this.frame++;
                            }
                            else {
                                if (this.frame < 15 && !this.on_air) {
                                    this.renderer.material.mainTexture = this.walkingLeft1;
                                    this.frame++;
                                }
                                else {
                                    if (this.frame < 20 && !this.on_air) {
                                        this.renderer.material.mainTexture = this.walkingLeft3;
                                        this.frame++;
                                    }
                                    else {
                                        this.renderer.material.mainTexture = this.walkingLeft3;
                                        var pos = this.GetComponent<UnityEngine.Rigidbody>().position;
                                        pos.x -= UnityEngine.Time.deltaTime * this.direction * 0.5f;
                                        this.GetComponent<UnityEngine.Rigidbody>().position = pos;
                                    }
                                }
                            }
                        }
                    }
                }
                // One jump per landing; the new velocity replaces any horizontal component.
                if (UnityEngine.Input.GetKey("up") && !this.on_air) {
                    this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0, 270, 0);
                    this.on_air = true;
                }
                // Releasing a key restores that direction's first texture; frame keeps its value.
                if (UnityEngine.Input.GetKeyUp("right")) {
                    this.renderer.material.mainTexture = this.walkingRight1;
                }
                if (UnityEngine.Input.GetKeyUp("left")) {
                    this.renderer.material.mainTexture = this.walkingLeft1;
                }
            }
        }
    }

    public virtual  void OnCollisionEnter(UnityEngine.Collision collision) {
        // Only the first contact point is tested, and it must lie more than 125 units below the
        // character's y. For a body at y 0, a contact at y -130 clears on_air but one at y -100
        // does not, so side or overhead hits leave it set.
        if (this.on_air && collision.contacts[0].point.y < this.transform.position.y - 125) {
            this.on_air = false;
        }
    }
}
