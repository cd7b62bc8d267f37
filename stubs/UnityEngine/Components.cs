// Stand-in for the Unity engine: the components the game's scripts use. No physics runs: a body keeps the velocity,
// gravity and constraints it is given, and the host moves it.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public void Translate(float x, float y, float z)
		{
			position = position + new Vector3(x, y, z);
		}

		// Turns by the Euler degrees: z first, then x, then y, about the object's own axes.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = Turn(Turn(Turn(rotation, 0, yAngle), 1, xAngle), 2, zAngle);
		}

		static Quaternion Turn(Quaternion q, int axis, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float) Math.Sin(half);
			float w = (float) Math.Cos(half);
			float x = axis == 1 ? s : 0;
			float y = axis == 0 ? s : 0;
			float z = axis == 2 ? s : 0;
			return new Quaternion(
				q.w * x + q.x * w + q.y * z - q.z * y,
				q.w * y - q.x * z + q.y * w + q.z * x,
				q.w * z + q.x * y - q.y * x + q.z * w,
				q.w * w - q.x * x - q.y * y - q.z * z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool useGravity;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeRotation = FreezeRotationX | FreezeRotationY | FreezeRotationZ,
		FreezeAll = FreezePositionX | FreezePositionY | FreezePositionZ | FreezeRotation
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	// Blank placeholder art: a texture of that size with no pixels.
	public class Texture2D : Texture
	{
		public int width;
		public int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public Vector3 worldVelocity;
		public float simulatedTime;

		public void Simulate(float seconds)
		{
			simulatedTime += seconds;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}
}
