/*
 * Runs the same timed sequence for a third body while is_working_inek3 is true. The body slides
 * along x and alternates two textures. It is set to z 75 once past its own cage thresholds, and it
 * launches once, twenty seconds after the countdown passes zero.
 */
using System;
using Boo.Lang.Runtime;
[System.Serializable]
public class selami_3 : UnityEngine.MonoBehaviour
{
    private object startTime;
    private int restSeconds;
    private int roundedRestSeconds;
    private int displaySeconds;
    private int displayMinutes;
    private bool launched;
    public  UnityEngine.Texture2D walkingRight1;
    public  UnityEngine.Texture2D walkingRight2;
    public  int frame;
    public  int countDownSeconds;
    public  bool is_working_inek3;
    public  double vel_x;
    public  double vel_y;
    public  bool in_cage;
    public  bool first;

    public selami_3() {
        this.first = true;
    }

    public virtual  void Update() {
        if (this.is_working_inek3) {
            if (this.first) {
                this.startTime = UnityEngine.Time.time;
                // Every position and rotation axis is locked, so before the launch only the direct
                // Rigidbody.position writes below move the body.
                this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
                this.first = false;
            }
            var movePos = this.GetComponent<UnityEngine.Rigidbody>().position;
            // Slides 25 units per second toward lower x, every frame including after the launch.
            movePos.x += UnityEngine.Time.deltaTime * -25;
            this.GetComponent<UnityEngine.Rigidbody>().position = movePos;
            // startTime is an object, so the Boo runtime evaluates countDownSeconds minus the
            // seconds since the first active frame.
            this.restSeconds = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.countDownSeconds, RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, this.startTime)));
            this.roundedRestSeconds = UnityEngine.Mathf.CeilToInt(this.restSeconds);
            this.displaySeconds = this.roundedRestSeconds % 60;
            this.displayMinutes = this.roundedRestSeconds / 60;
            // Ten-frame cycle: frames 0-4 show texture 1, 5-9 texture 2.
            this.frame = this.frame % 10;
            if (this.frame < 5) {
                this.renderer.material.mainTexture = this.walkingRight1;
                this.frame++;
            }
            else {
                this.renderer.material.mainTexture = this.walkingRight2;
                this.frame++;
            }
            // This body's thresholds are x below -27830 and y below -159; in_cage limits the z
            // move to once.
            if (this.GetComponent<UnityEngine.Rigidbody>().position.x < -27830) {
                if (this.GetComponent<UnityEngine.Rigidbody>().position.y < -159 && !this.in_cage) {
                    this.in_cage = true;
                    this.vel_x = this.GetComponent<UnityEngine.Rigidbody>().velocity.x;
                    this.vel_y = this.GetComponent<UnityEngine.Rigidbody>().velocity.y;
                    var cagePos = this.GetComponent<UnityEngine.Rigidbody>().position;
                    cagePos.z = 75;
                    this.GetComponent<UnityEngine.Rigidbody>().position = cagePos;
                    this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3((float)this.vel_x, (float)this.vel_y, 0);
                }
            }
            // C# / and % keep the sign, so a remainder of -20 gives -20 seconds and 0 minutes.
            // This fires 20 seconds after zero, and launched keeps it to once.
            if (this.displaySeconds == -20 && this.displayMinutes == 0 && !this.launched) {
                this.launched = true;
                UnityEngine.Debug.Log("aha 10 saniye geçti.");
                this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.None;
                // The final constraints, set before the teleport, lock z position and x and y
                // rotation.
                this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezePositionZ | UnityEngine.RigidbodyConstraints.FreezeRotationX | UnityEngine.RigidbodyConstraints.FreezeRotationY;
                var resetPos = this.GetComponent<UnityEngine.Rigidbody>().position;
                resetPos.x = -27580;
                resetPos.y = 150;
                resetPos.z = 340;
                this.GetComponent<UnityEngine.Rigidbody>().position = resetPos;
                // Launches from (-27580, 150, 340) with velocity (150, -250, 0), toward higher x
                // and downward.
                this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(150, -250, 0);
            }
        }
    }
}
