using System;
using UnityEngine;

[Serializable]
public class c : MonoBehaviour
{
	public Vector3 endPosition;
	public bool stop;
	public bool big_gravity;
	public UnityEngine.GameObject door_close;

	public c() : base()
	{
	}

	public virtual void Update()
	{
		if (!(this.rigidbody.position.z <= checked(0)))
		{
			if (!this.stop)
			{
				if (!(this.rigidbody.position.x >= this.door_close.transform.position.x))
				{
					this.big_gravity = true;
					base.transform.Rotate(checked((float)0), checked((float)0), UnityEngine.Time.deltaTime * checked((float)45));
				}
				else
				{
					base.transform.Rotate(checked((float)0), checked((float)0), UnityEngine.Time.deltaTime * checked((float)20));
				}
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public virtual void Main()
	{
	}
}
