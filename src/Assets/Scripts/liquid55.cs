/*
 * Moves this object's Rigidbody up at 5.5 units per second while the musluk7 component is held
 * down with biggerControl set. Update copies the flags of both musluk55 and musluk7 each frame,
 * but the move test reads only the musluk7 pair.
 */
using System;
using UnityEngine;

[Serializable]
public class liquid55 : MonoBehaviour
{
	public musluk55 other55;
	public GameObject muslukObject55;
	public bool thisControl55;
	public musluk7 other7;
	public GameObject muslukObject7;
	public bool thisControl7;
	public bool biggerControl55;
	public bool biggerControl7;
	public int count;

	public void Awake()
	{
		other55 = (musluk55)muslukObject55.GetComponent("musluk55");
		other7 = (musluk7)muslukObject7.GetComponent("musluk7");
	}

	public void Update()
	{
		thisControl55 = other55.control;
		thisControl7 = other7.control;
		biggerControl55 = other55.biggerControl;
		biggerControl7 = other7.biggerControl;
		if (thisControl7 && biggerControl7)
		{
			Vector3 position = rigidbody.position;
			position.y += Time.deltaTime * 5.5f;
			rigidbody.position = position;
		}
	}

	public void Main()
	{
	}
}
