/*
 * Runs one stage while is_working_l2t1 is set and over_l2t1 is not. Each frame it counts how many
 * of six linked components have raised in_cage, using the first_N flags so each is counted once.
 * The arrow keys set this body's velocity. Entering a zone at x below -27870 with y between -300
 * and -130 costs a life. Each loss removes the next tagged ball object and resets the body; the
 * fifth loss shows the gameover object and ends the stage, as does counting all six.
 */
using System;
using UnityEngine;

[Serializable]
public class top : MonoBehaviour
{
	/// <summary>
	/// Losses so far: 1–4 each remove one ball, and 5 ends the stage.
	/// </summary>
	public int life;
	public bool is_working_l2t1;
	public bool over_l2t1;
	public bool first_1;
	public bool first_2;
	public bool first_3;
	public bool first_4;
	public bool first_5;
	public bool first_6;
	public UnityEngine.GameObject Big_cow1;
	public selami_1 bc1s;
	public UnityEngine.GameObject Big_cow2;
	public selami_2 bc2s;
	public UnityEngine.GameObject Big_cow3;
	public selami_3 bc3s;
	public UnityEngine.GameObject Cow1;
	public selami_4 bc4s;
	public UnityEngine.GameObject Cow2;
	public selami_5 bc5s;
	public UnityEngine.GameObject Cow3;
	public selami_6 bc6s;
	/// <summary>
	/// Distinct components counted as caged, from 0 to 6. The first_N flags stop a component from
	/// being counted again on later frames while in_cage stays true.
	/// </summary>
	public int how_many;

	public top()
	{
		this.first_1 = true;
		this.first_2 = true;
		this.first_3 = true;
		this.first_4 = true;
		this.first_5 = true;
		this.first_6 = true;
	}

	public virtual void Awake()
	{
		// Caches each component by type name. If one is missing, GetComponent returns null and the
		// in_cage reads in Update would fault.
		this.bc1s = (selami_1) Big_cow1.GetComponent("selami_1");
		this.bc2s = (selami_2) Big_cow2.GetComponent("selami_2");
		this.bc3s = (selami_3) Big_cow3.GetComponent("selami_3");
		this.bc4s = (selami_4) Cow1.GetComponent("selami_4");
		this.bc5s = (selami_5) Cow2.GetComponent("selami_5");
		this.bc6s = (selami_6) Cow3.GetComponent("selami_6");
	}

	public virtual void Update()
	{
		if (!this.over_l2t1)
		{
			if (this.is_working_l2t1)
			{
				if (this.bc1s.in_cage == true)
				{
					if (this.first_1)
					{
						this.first_1 = false;
						this.how_many++;
					}
				}
				if (this.bc2s.in_cage == true)
				{
					if (this.first_2)
					{
						this.first_2 = false;
						this.how_many++;
					}
				}
				if (this.bc3s.in_cage == true)
				{
					if (this.first_3)
					{
						this.first_3 = false;
						this.how_many++;
					}
				}
				if (this.bc4s.in_cage == true)
				{
					if (this.first_4)
					{
						this.first_4 = false;
						this.how_many++;
					}
				}
				if (this.bc5s.in_cage == true)
				{
					if (this.first_5)
					{
						this.first_5 = false;
						this.how_many++;
					}
				}
				if (this.bc6s.in_cage == true)
				{
					if (this.first_6)
					{
						this.first_6 = false;
						this.how_many++;
					}
				}
				// Checked before input, so the frame that counts the sixth still applies movement
				// and the zone test.
				if (this.how_many == 6)
				{
					this.over_l2t1 = true;
				}
				// Velocity is overwritten, not added to. With several keys held, the last matching
				// key wins; up plus right gives (-500, 0, 0). Right maps to -x and left to +x.
				if (UnityEngine.Input.GetKey("up"))
				{
					this.rigidbody.velocity = new Vector3(0, 500, 0);
				}
				if (UnityEngine.Input.GetKey("down"))
				{
					this.rigidbody.velocity = new Vector3(0, -500, 0);
				}
				if (UnityEngine.Input.GetKey("right"))
				{
					this.rigidbody.velocity = new Vector3(-500, 0, 0);
				}
				if (UnityEngine.Input.GetKey("left"))
				{
					this.rigidbody.velocity = new Vector3(500, 0, 0);
				}
				// The reset below moves x back to -27580, outside the zone, so each entry costs
				// exactly one life.
				if (this.rigidbody.position.x < -27870)
				{
					if (this.rigidbody.position.y > -300)
					{
						if (this.rigidbody.position.y < -130)
						{
							this.life++;
							if (this.life == 1)
							{
								// FindGameObjectWithTag returns one object per tag, so each of
								// ball1 through ball4 is removed once.
								UnityEngine.GameObject ball1 = GameObject.FindGameObjectWithTag("ball1");
								UnityEngine.Object.Destroy(ball1);
							}
							if (this.life == 2)
							{
								UnityEngine.GameObject ball2 = GameObject.FindGameObjectWithTag("ball2");
								UnityEngine.Object.Destroy(ball2);
							}
							if (this.life == 3)
							{
								UnityEngine.GameObject ball3 = GameObject.FindGameObjectWithTag("ball3");
								UnityEngine.Object.Destroy(ball3);
							}
							if (this.life == 4)
							{
								UnityEngine.GameObject ball4 = GameObject.FindGameObjectWithTag("ball4");
								UnityEngine.Object.Destroy(ball4);
							}
							if (this.life == 5)
							{
								// On the fifth loss the gameover object is pushed to z 500, the
								// main camera's x is set to 504, and over_l2t1 stops all later
								// updates.
								UnityEngine.GameObject gameOver = GameObject.FindGameObjectWithTag("gameover");
								Vector3 gameOverPosition = gameOver.transform.position;
								gameOverPosition.z = 500;
								gameOver.transform.position = gameOverPosition;
								Vector3 cameraPosition = UnityEngine.Camera.main.transform.position;
								cameraPosition.x = 504;
								UnityEngine.Camera.main.transform.position = cameraPosition;
								this.over_l2t1 = true;
							}
							// The reset runs on every loss, including the fifth: the body goes to
							// x -27580 and y 4 and comes to rest.
							Vector3 restartPositionX = this.rigidbody.position;
							restartPositionX.x = -27580;
							this.rigidbody.position = restartPositionX;
							Vector3 restartPositionY = this.rigidbody.position;
							restartPositionY.y = 4;
							this.rigidbody.position = restartPositionY;
							this.rigidbody.velocity = new Vector3(0, 0, 0);
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
