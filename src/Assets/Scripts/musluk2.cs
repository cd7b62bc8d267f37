/*
 * A mouse press sets control and a release clears it. While control and biggerControl are both
 * true, Update emits particles moving down at 60 units and alternates between two renderer
 * textures. The liquid scripts read both flags each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class musluk2 : MonoBehaviour
{
	public Texture2D musluk1;
	public Texture2D e;
	public int frame;
	public bool control;
	public bool biggerControl;
	public GameObject goEmitter;

	public musluk2()
	{
		biggerControl = true;
	}

	public void OnMouseDown()
	{
		control = true;
	}

	public void OnMouseUp()
	{
		control = false;
		goEmitter.particleEmitter.worldVelocity = new Vector3(0f, 0f, 0f);
	}

	public void Update()
	{
		if (!biggerControl)
		{
			goEmitter.particleEmitter.worldVelocity = new Vector3(0f, 0f, 0f);
		}
		if (control && biggerControl)
		{
			// Frames 0-9 show musluk1, 10-19 show e, and 20 wraps to 0.
			frame %= 20;
			goEmitter.particleEmitter.emit = true;
			goEmitter.particleEmitter.worldVelocity = new Vector3(0f, -60f, 0f);
			if (frame < 10)
			{
				renderer.material.mainTexture = musluk1;
				frame++;
			}
			else
			{
				renderer.material.mainTexture = e;
				frame++;
			}
		}
	}

	public void Main()
	{
	}
}
