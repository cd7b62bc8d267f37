/*
 * Rotates this object about z each frame while its z is positive and stop is unset. The rate is 45
 * degrees per second while it sits left of door_close's x and 20 degrees per second otherwise. It
 * destroys itself on its first collision.
 */
using System;
using UnityEngine;

[Serializable]
public class c : MonoBehaviour
{
	public Vector3 endPosition;
	public bool stop;
	public bool big_gravity;
	public UnityEngine.GameObject door_close;

	public virtual void Update()
	{
		if (this.rigidbody.position.z > 0)
		{
			if (!this.stop)
			{
				if (this.rigidbody.position.x < this.door_close.transform.position.x)
				{
					// big_gravity is only ever set to true here, so once set it stays set.
					this.big_gravity = true;
					this.transform.Rotate(0, 0, UnityEngine.Time.deltaTime * 45);
				}
				else
				{
					this.transform.Rotate(0, 0, UnityEngine.Time.deltaTime * 20);
				}
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
