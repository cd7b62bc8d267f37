/*
 * Moves a keyboard-controlled walking sprite and draws a countdown clock. Update reads the arrow
 * keys every frame. It moves the Rigidbody along x, steps the walking textures with the shared
 * frame counter, and starts a jump that sets on_air. OnCollisionEnter clears on_air, so walking
 * and jumping resume after any contact. Awake must run first so that startTime holds the moment
 * the countdown began; OnGUI derives the remaining time from it on every GUI pass.
 */
using System;
using Boo.Lang.Runtime;
[System.Serializable]
public class character21 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Held as object, so the subtraction in OnGUI runs through the Boo runtime's dynamic operator
    /// calls rather than plain float arithmetic.
    /// </summary>
    private object startTime;
    private int restSeconds;
    private int roundedRestSeconds;
    private int displaySeconds;
    private int displayMinutes;
    /// <summary>
    /// Signed speed in units per second. With the default -256, holding right lowers x and holding
    /// left raises it.
    /// </summary>
    public  int direction;
    /// <summary>
    /// True from a jump until the next collision. While it is true, the arrow keys move the body at
    /// half speed and show the third texture.
    /// </summary>
    public  bool on_air;
    public  float current_y;
    public  float default_y;
    public  UnityEngine.Texture2D walkingRight1;
    public  UnityEngine.Texture2D walkingRight2;
    public  UnityEngine.Texture2D walkingRight3;
    public  UnityEngine.Texture2D walkingLeft1;
    public  UnityEngine.Texture2D walkingLeft2;
    public  UnityEngine.Texture2D walkingLeft3;
    /// <summary>
    /// Animation step shared by both directions and kept in 0..19, so switching keys continues from
    /// the current step instead of restarting.
    /// </summary>
    public  int frame;
    public  UnityEngine.GUIStyle timer;
    /// <summary>
    /// Length of the countdown in seconds, compared against the seconds elapsed since Awake.
    /// </summary>
    public  int countDownSeconds;

    public character21() {
        this.direction = -256;
        this.timer = new UnityEngine.GUIStyle();
    }

    public virtual  void Awake() {
        // Captured once; every later timer reading counts from this moment.
        this.startTime = UnityEngine.Time.time;
        UnityEngine.GUI.contentColor = UnityEngine.Color.green;
    }

    public virtual  void Update() {
        if (UnityEngine.Input.GetKey("right")) {
            // Wrapping first keeps frame in 0..19. On the ground one of the four texture branches
            // therefore always matches, and the last else runs only while airborne.
            this.frame = this.frame % 20;
            if (!this.on_air) {
                var pos = this.GetComponent<UnityEngine.Rigidbody>().position;
                pos.x += UnityEngine.Time.deltaTime * this.direction;
                this.GetComponent<UnityEngine.Rigidbody>().position = pos;
            }
            // Frames 0-4 and 10-14 show texture 1, 5-9 show texture 2 and 15-19 show texture 3.
            // That makes a 20-frame cycle; at 20 the modulo above sends frame back to 0.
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
                            // Reached only in the air: shows texture 3 and drifts at half speed,
                            // e.g. 0.02 s × -256 × 0.5 = -2.56 units per frame.
                            this.renderer.material.mainTexture = this.walkingRight3;
                            var pos = this.GetComponent<UnityEngine.Rigidbody>().position;
                            pos.x += UnityEngine.Time.deltaTime * this.direction * 0.5f;
                            this.GetComponent<UnityEngine.Rigidbody>().position = pos;
                        }
                    }
                }
            }
        }
        if (UnityEngine.Input.GetKey("left")) {
            // Same cycle as the right key, with the left textures and the x change negated.
            // Holding both keys runs both blocks in one frame: their ground moves cancel, frame
            // advances twice and the left texture wins.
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
        // The on_air guard allows one jump per landing. The new velocity replaces the current one,
        // so any horizontal velocity is dropped.
        if (UnityEngine.Input.GetKey("up") && !this.on_air) {
            this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0, 270, 0);
            this.on_air = true;
        }
        // On release the matching standing texture is shown; frame keeps its value.
        if (UnityEngine.Input.GetKeyUp("right")) {
            this.renderer.material.mainTexture = this.walkingRight1;
        }
        if (UnityEngine.Input.GetKeyUp("left")) {
            this.renderer.material.mainTexture = this.walkingLeft1;
        }
    }

    public virtual  void OnCollisionEnter(UnityEngine.Collision collision) {
        // Any collision counts as landing, including contacts from the side or above.
        this.on_air = false;
    }

    public virtual  void OnGUI() {
        // OnGUI can run several times per frame, so the two prints below can repeat while
        // restSeconds equals 60 or 0.
        this.timer.fontSize = 35;
        // restSeconds = countDownSeconds - (Time.time - startTime); e.g. a 90-second countdown
        // with 25 seconds elapsed gives 65.
        this.restSeconds = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.countDownSeconds, RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, this.startTime)));
        if (this.restSeconds == 60) {
            UnityEngine.MonoBehaviour.print("One Minute Left");
        }
        if (this.restSeconds == 0) {
            UnityEngine.MonoBehaviour.print("Time is Over");
        }
        this.roundedRestSeconds = UnityEngine.Mathf.CeilToInt(this.restSeconds);
        // Splits the remainder into minutes and seconds, so 65 shows as 01:05. Once time runs out,
        // both values turn negative because C# / and % keep the sign.
        this.displaySeconds = this.roundedRestSeconds % 60;
        this.displayMinutes = this.roundedRestSeconds / 60;
        // Drawn in a fixed screen rectangle, 200 pixels from the left and 25 from the top.
        UnityEngine.GUI.Label(new UnityEngine.Rect(200, 25, 150, 50),  System.String.Format("{0:00}:{1:00}", this.displayMinutes, this.displaySeconds), this.timer);
    }
}
