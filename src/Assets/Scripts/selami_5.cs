/*
 * Moves the body along +x at 25 units per second while is_working_inek5 is set, writing position
 * directly, and flips between two textures every 5 frames. Seconds are counted from the first
 * active frame against countDownSeconds, and that first frame freezes all rigidbody motion. A body
 * found left of x -27887 and below y -90 latches in_cage, which top reads, and is moved to z 75.
 * At -15 remaining seconds it is released once and placed at (-27580, 150, 340) moving at (-10,
 * 25, 0).
 */
using System;
using UnityEngine;

[Serializable]
public class selami_5 : MonoBehaviour
{
	/// <summary>
	/// Stored as object, so elapsed time is computed through RuntimeServices.InvokeBinaryOperator
	/// and unboxed to int.
	/// </summary>
	object startTime;
	int restSeconds;
	int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	bool launched;
	public UnityEngine.Texture2D walkingRight1;
	public UnityEngine.Texture2D walkingRight2;
	public int frame;
	public int countDownSeconds;
	public bool is_working_inek5;
	public double vel_x;
	public double vel_y;
	public bool in_cage;
	public bool first;

	public selami_5()
	{
		this.first = true;
	}

	public virtual void Update()
	{
		if (this.is_working_inek5)
		{
			if (this.first)
			{
				// Runs once, on the first active frame, because first is cleared here.
				this.startTime = Time.time;
				this.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				this.first = false;
			}
			Vector3 walkPosition = this.rigidbody.position;
			// This walk keeps running after the launch as well.
			walkPosition.x += UnityEngine.Time.deltaTime * 25;
			this.rigidbody.position = walkPosition;
			object elapsed = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, this.startTime);
			this.restSeconds = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.countDownSeconds, elapsed));
			this.roundedRestSeconds = UnityEngine.Mathf.CeilToInt(this.restSeconds);
			this.displaySeconds = this.roundedRestSeconds % 60;
			this.displayMinutes = this.roundedRestSeconds / 60;
			this.frame %= 10;
			if (this.frame < 5)
			{
				this.renderer.material.mainTexture = this.walkingRight1;
				this.frame++;
			}
			else
			{
				this.renderer.material.mainTexture = this.walkingRight2;
				this.frame++;
			}
			if (this.rigidbody.position.x < -27887)
			{
				if (this.rigidbody.position.y < -90)
				{
					if (!this.in_cage)
					{
						// in_cage latches, so the z shift to 75 happens once, and the captured x
						// and y velocity is reapplied with z set to 0.
						this.in_cage = true;
						this.vel_x = this.rigidbody.velocity.x;
						this.vel_y = this.rigidbody.velocity.y;
						Vector3 cagePosition = this.rigidbody.position;
						cagePosition.z = 75;
						this.rigidbody.position = cagePosition;
						this.rigidbody.velocity = new Vector3((float)this.vel_x, (float)this.vel_y, 0);
					}
				}
			}
			// -15 % 60 stays -15 in C# and -15 / 60 is 0. With countDownSeconds at 10, this fires
			// about 25 seconds after the start.
			if (this.displaySeconds == -15)
			{
				if (this.displayMinutes == 0 && !this.launched)
				{
					this.launched = true;
					UnityEngine.Debug.Log("aha 10 saniye geçti.");
					this.rigidbody.constraints = RigidbodyConstraints.None;
					// Unfreezes the body while keeping z position fixed and blocking rotation
					// about x and y.
					this.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
					// Each axis is set on a copy of position, because Vector3 is a value type, and
					// then written back.
					Vector3 startPositionX = this.rigidbody.position;
					startPositionX.x = -27580;
					this.rigidbody.position = startPositionX;
					Vector3 startPositionY = this.rigidbody.position;
					startPositionY.y = 150;
					this.rigidbody.position = startPositionY;
					Vector3 startPositionZ = this.rigidbody.position;
					startPositionZ.z = 340;
					this.rigidbody.position = startPositionZ;
					this.rigidbody.velocity = new Vector3(-10, 25, 0);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
