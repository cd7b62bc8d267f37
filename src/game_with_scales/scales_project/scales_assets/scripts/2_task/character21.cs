using System;
using Boo.Lang.Runtime;
[System.Serializable]
public class character21 : UnityEngine.MonoBehaviour
{
    private object startTime;
    private int restSeconds;
    private int roundedRestSeconds;
    private int displaySeconds;
    private int displayMinutes;
    public  int direction;
    public  bool on_air;
    public  float current_y;
    public  float default_y;
    public  UnityEngine.Texture2D walkingRight1;
    public  UnityEngine.Texture2D walkingRight2;
    public  UnityEngine.Texture2D walkingRight3;
    public  UnityEngine.Texture2D walkingLeft1;
    public  UnityEngine.Texture2D walkingLeft2;
    public  UnityEngine.Texture2D walkingLeft3;
    public  int frame;
    public  UnityEngine.GUIStyle timer;
    public  int countDownSeconds;

    public character21() {
        this.direction = -256;
        this.timer = new UnityEngine.GUIStyle();
    }

    public virtual  void Awake() {
        this.startTime = UnityEngine.Time.time;
        UnityEngine.GUI.contentColor = UnityEngine.Color.green;
    }

    public virtual  void Update() {
    }

    public virtual  void OnCollisionEnter(UnityEngine.Collision collision) {
        this.on_air = false;
    }

    public virtual  void OnGUI() {
        this.timer.fontSize = 35;
        this.restSeconds = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.countDownSeconds, RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, this.startTime)));
        if ((((int)this.restSeconds) == (60))) {
            UnityEngine.MonoBehaviour.print("One Minute Left");
        }
        if ((((int)this.restSeconds) == (0))) {
            UnityEngine.MonoBehaviour.print("Time is Over");
        }
        this.roundedRestSeconds = UnityEngine.Mathf.CeilToInt((float)this.restSeconds);
        this.displaySeconds = ((int)((((int)this.roundedRestSeconds) % (60))));
        this.displayMinutes = this.roundedRestSeconds / 60;
        UnityEngine.GUI.Label(new UnityEngine.Rect(200, 25, 150, 50),  System.String.Format("{0:00}:{1:00}", (-1 * this.displayMinutes), (-1 * this.displaySeconds)), this.timer);
    }
}
