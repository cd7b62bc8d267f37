/*
 * Drives a player sprite through one stage. The arrow keys move the body along x, up makes it
 * jump, and textures are swapped each frame to animate walking and shooting; an arrow is spawned
 * partway through a 30-frame shot. All of this runs only while the public flags is_working_mid3 is
 * true and over_mid3 is false, and this class sets neither flag. Passing left of door_close
 * latches big_gravity, which then blocks walking and jumping. Jumping sets on_air and any
 * collision clears it. A nonzero arrow_count marks a shot in progress and blocks walking.
 */
using System;
using UnityEngine;

[Serializable]
public class character_level2_task2 : MonoBehaviour
{
	/// <summary>
	/// Walking speed in units per second. It is negative, so the right key lowers x and the left
	/// key raises it; at 60 fps, right moves the body by -5 per frame.
	/// </summary>
	public int direction;
	public bool on_air;
	public bool big_gravity;
	public UnityEngine.Texture2D walkingRight1;
	public UnityEngine.Texture2D walkingRight2;
	public UnityEngine.Texture2D walkingRight3;
	public UnityEngine.Texture2D walkingLeft1;
	public UnityEngine.Texture2D walkingLeft2;
	public UnityEngine.Texture2D walkingLeft3;
	public UnityEngine.Texture2D arrowshootRight1;
	public UnityEngine.Texture2D arrowshootRight2;
	public UnityEngine.Texture2D arrowshootRight3;
	public UnityEngine.Texture2D arrowshootLeft1;
	public UnityEngine.Texture2D arrowshootLeft2;
	public UnityEngine.Texture2D arrowshootLeft3;
	public UnityEngine.Rigidbody temp_arrow_Right;
	public UnityEngine.Rigidbody temp_arrow_Left;
	/// <summary>
	/// Walk animation counter, wrapped to 0–19 before use, so each walking texture is held for 5
	/// frames.
	/// </summary>
	public int frame;
	/// <summary>
	/// 0 when idle, 1–30 while a shot plays; it advances once per frame and returns to 0 after 30.
	/// </summary>
	public int arrow_count;
	public UnityEngine.Rigidbody arrow;
	public UnityEngine.Rigidbody arrowhead;
	/// <summary>
	/// Read only during frames 15–19 of a shot; while this flag or lamp_shot2 is set, the shot also
	/// pushes the body toward an oil bound.
	/// </summary>
	public bool lamp_shot1;
	public bool lamp_shot2;
	public UnityEngine.Camera main_camera;
	public bool right_direction;
	public UnityEngine.GameObject door_close;
	public UnityEngine.GameObject left_oil_bound;
	public UnityEngine.GameObject right_oil_bound;
	public UnityEngine.GameObject right_oil_bound2;
	public bool is_working_mid3;
	public bool over_mid3;
	public UnityEngine.GameObject mid3_limit;

	public character_level2_task2()
	{
		// direction must stay negative for right/left to match the textures and arrow directions
		// used below.
		this.direction = -300;
		this.right_direction = true;
	}

	public virtual void Update()
	{
		if (!this.over_mid3)
		{
			if (this.is_working_mid3)
			{
				Vector3 cameraPosition = UnityEngine.Camera.main.transform.position;
				// The camera follows only x and trails the body by 400 units; a body at x 1000
				// puts the camera at x 600.
				cameraPosition.x = this.rigidbody.position.x - 400;
				UnityEngine.Camera.main.transform.position = cameraPosition;
				if (this.rigidbody.position.x < this.door_close.transform.position.x)
				{
					this.big_gravity = true;
				}
				if (UnityEngine.Input.GetKey("right"))
				{
					if (this.arrow_count == 0)
					{
						this.right_direction = true;
						// After the wrap, frame is always below 20, so the chain below cycles
						// walkingRight1, 2, 1, 3 every 20 frames on the ground.
						this.frame %= 20;
						if (!this.big_gravity)
						{
							if (!this.on_air)
							{
								Vector3 walkPosition = this.rigidbody.position;
								walkPosition.x += UnityEngine.Time.deltaTime * this.direction;
								this.rigidbody.position = walkPosition;
							}
							if (this.frame < 5 && !this.on_air)
							{
								this.renderer.material.mainTexture = this.walkingRight1;
								this.frame++;
							}
							else if (this.frame < 10 && !this.on_air)
							{
								this.renderer.material.mainTexture = this.walkingRight2;
								this.frame++;
							}
							else if (this.frame < 15 && !this.on_air)
							{
								this.renderer.material.mainTexture = this.walkingRight1;
								this.frame++;
							}
							else if (this.frame < 20 && !this.on_air)
							{
								this.renderer.material.mainTexture = this.walkingRight3;
								this.frame++;
							}
							else
							{
								// Reached only while on_air, because frame is below 20 after the
								// wrap. Airborne steering moves at half speed, about 150 units per
								// second, and frame is not advanced.
								this.renderer.material.mainTexture = this.walkingRight3;
								Vector3 airPosition = this.rigidbody.position;
								airPosition.x += UnityEngine.Time.deltaTime * this.direction * 0.5f;
								this.rigidbody.position = airPosition;
							}
						}
					}
				}
				if (UnityEngine.Input.GetKey("left"))
				{
					if (this.arrow_count == 0)
					{
						// Leftward moves raise x, so this keeps the body from going past
						// mid3_limit on that side.
						if (this.rigidbody.position.x < this.mid3_limit.transform.position.x)
						{
							this.right_direction = false;
							this.frame %= 20;
							if (!this.big_gravity)
							{
								if (!this.on_air)
								{
									Vector3 walkPosition = this.rigidbody.position;
									walkPosition.x -= UnityEngine.Time.deltaTime * this.direction;
									this.rigidbody.position = walkPosition;
								}
								if (this.frame < 5 && !this.on_air)
								{
									this.renderer.material.mainTexture = this.walkingLeft1;
									this.frame++;
								}
								else if (this.frame < 10 && !this.on_air)
								{
									this.renderer.material.mainTexture = this.walkingLeft2;
									this.frame++;
								}
								else if (this.frame < 15 && !this.on_air)
								{
									this.renderer.material.mainTexture = this.walkingLeft1;
									this.frame++;
								}
								else if (this.frame < 20 && !this.on_air)
								{
									this.renderer.material.mainTexture = this.walkingLeft3;
									this.frame++;
								}
								else
								{
									this.renderer.material.mainTexture = this.walkingLeft3;
									Vector3 airPosition = this.rigidbody.position;
									airPosition.x -= UnityEngine.Time.deltaTime * this.direction * 0.5f;
									this.rigidbody.position = airPosition;
								}
							}
						}
					}
				}
				if (UnityEngine.Input.GetKey("up"))
				{
					if (!this.on_air)
					{
						if (!this.big_gravity)
						{
							// Vertical velocity is overwritten, not added to. on_air then blocks
							// repeat jumps until the next collision.
							this.rigidbody.velocity = new Vector3(0, 270, 0);
							this.on_air = true;
						}
					}
				}
				// On release, the standing texture for that direction is restored.
				if (UnityEngine.Input.GetKeyUp("right"))
				{
					this.renderer.material.mainTexture = this.walkingRight1;
				}
				if (UnityEngine.Input.GetKeyUp("left"))
				{
					this.renderer.material.mainTexture = this.walkingLeft1;
				}
				// A shot starts only from idle, so pressing space during a shot is ignored.
				if (UnityEngine.Input.GetKeyDown("space"))
				{
					if (this.arrow_count == 0)
					{
						this.arrow_count = 1;
					}
				}
				// Shot timeline in frames: 1–4 pose 3, 5–9 pose 2, 10–14 pose 1, 15–19 pose 2 with
				// the arrow spawned at 16, 20–24 pose 3, and 25–29 the walking texture. At 30 no
				// texture changes and the counter resets.
				if (this.arrow_count != 0)
				{
					if (this.right_direction)
					{
						if (this.arrow_count < 5)
						{
							this.renderer.material.mainTexture = this.arrowshootRight3;
						}
						else if (this.arrow_count < 10)
						{
							this.renderer.material.mainTexture = this.arrowshootRight2;
						}
						else if (this.arrow_count < 15)
						{
							this.renderer.material.mainTexture = this.arrowshootRight1;
						}
						else if (this.arrow_count < 20)
						{
							this.renderer.material.mainTexture = this.arrowshootRight2;
							if (this.arrow_count == 16)
							{
								// The arrow spawns 50 units toward -x, 60 up and 20 in z from this
								// object. Under big_gravity it is launched more weakly, at (-150,
								// 300), than the normal (-250, 400).
								UnityEngine.Rigidbody arrow_right = (UnityEngine.Rigidbody) UnityEngine.Object.Instantiate(this.temp_arrow_Right, this.transform.position + new Vector3(-50, 60, 20), this.temp_arrow_Right.transform.rotation);
								arrow_right.useGravity = true;
								if (this.big_gravity)
								{
									arrow_right.velocity = new Vector3(-150, 300, 0);
								}
								else
								{
									arrow_right.velocity = new Vector3(-250, 400, 0);
								}
							}
							// Together these two blocks fire whenever either lamp flag is set and
							// x is below left_oil_bound's x. They overwrite velocity with +200 on
							// x on each of frames 15–19.
							if (this.lamp_shot1)
							{
								if (!this.lamp_shot2)
								{
									if (this.rigidbody.position.x < this.left_oil_bound.transform.position.x)
									{
										this.rigidbody.velocity = new Vector3(200, 0, 0);
									}
								}
							}
							if (this.lamp_shot2)
							{
								if (this.rigidbody.position.x < this.left_oil_bound.transform.position.x)
								{
									this.rigidbody.velocity = new Vector3(200, 0, 0);
								}
							}
						}
						else if (this.arrow_count < 25)
						{
							this.renderer.material.mainTexture = this.arrowshootRight3;
						}
						else if (this.arrow_count < 30)
						{
							this.renderer.material.mainTexture = this.walkingRight1;
						}
					}
					else if (this.arrow_count < 5)
					{
						this.renderer.material.mainTexture = this.arrowshootLeft3;
					}
					else if (this.arrow_count < 10)
					{
						this.renderer.material.mainTexture = this.arrowshootLeft2;
					}
					else if (this.arrow_count < 15)
					{
						this.renderer.material.mainTexture = this.arrowshootLeft1;
					}
					else if (this.arrow_count < 20)
					{
						this.renderer.material.mainTexture = this.arrowshootLeft2;
						if (this.arrow_count == 16)
						{
							// The left arrow uses the mirrored +50 offset and a fixed (150, 300)
							// velocity, with no big_gravity variant.
							UnityEngine.Rigidbody arrow_left = (UnityEngine.Rigidbody) UnityEngine.Object.Instantiate(this.temp_arrow_Left, this.transform.position + new Vector3(50, 60, 20), this.temp_arrow_Left.transform.rotation);
							arrow_left.useGravity = true;
							arrow_left.velocity = new Vector3(150, 300, 0);
						}
						// Facing left, the push goes toward -x. lamp_shot1 alone checks
						// right_oil_bound, and lamp_shot2 checks right_oil_bound2.
						if (this.lamp_shot1)
						{
							if (!this.lamp_shot2)
							{
								if (this.rigidbody.position.x > this.right_oil_bound.transform.position.x)
								{
									this.rigidbody.velocity = new Vector3(-200, 0, 0);
								}
							}
						}
						if (this.lamp_shot2)
						{
							if (this.rigidbody.position.x > this.right_oil_bound2.transform.position.x)
							{
								this.rigidbody.velocity = new Vector3(-200, 0, 0);
							}
						}
					}
					else if (this.arrow_count < 25)
					{
						this.renderer.material.mainTexture = this.arrowshootLeft3;
					}
					else if (this.arrow_count < 30)
					{
						this.renderer.material.mainTexture = this.walkingLeft1;
					}
					// The reset at 30 lets the next space press start a new shot.
					if (this.arrow_count == 30)
					{
						this.arrow_count = 0;
					}
					else
					{
						this.arrow_count++;
					}
				}
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Any collision, with floor or wall alike, clears on_air and allows jumping again.
		this.on_air = false;
	}

	public virtual void Main()
	{
	}
}
