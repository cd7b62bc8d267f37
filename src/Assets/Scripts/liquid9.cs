/*
 * Moves this object's Rigidbody up while any of five musluk components (55, 7, 6, 8, 9) is held
 * down and has biggerControl set. Awake resolves each one once from its assigned GameObject, and
 * each must carry its component for Update to work. Update mirrors the flags into fields and then
 * tests the five pairs.
 */
using System;
using UnityEngine;

[Serializable]
public class liquid9 : MonoBehaviour
{
	public musluk55 other55;
	public GameObject muslukObject55;
	public bool thisControl55;
	public musluk7 other7;
	public GameObject muslukObject7;
	public bool thisControl7;
	public musluk6 other6;
	public GameObject muslukObject6;
	public bool thisControl6;
	public musluk8 other8;
	public GameObject muslukObject8;
	public bool thisControl8;
	public musluk9 other9;
	public GameObject muslukObject9;
	public bool thisControl9;
	public bool biggerControl55;
	public bool biggerControl6;
	public bool biggerControl7;
	public bool biggerControl8;
	public bool biggerControl9;

	public void Awake()
	{
		other55 = (musluk55)muslukObject55.GetComponent("musluk55");
		other7 = (musluk7)muslukObject7.GetComponent("musluk7");
		other6 = (musluk6)muslukObject6.GetComponent("musluk6");
		other8 = (musluk8)muslukObject8.GetComponent("musluk8");
		other9 = (musluk9)muslukObject9.GetComponent("musluk9");
	}

	public void Update()
	{
		thisControl55 = other55.control;
		thisControl7 = other7.control;
		thisControl6 = other6.control;
		thisControl8 = other8.control;
		thisControl9 = other9.control;
		biggerControl55 = other55.biggerControl;
		biggerControl6 = other6.biggerControl;
		biggerControl7 = other7.biggerControl;
		biggerControl8 = other8.biggerControl;
		biggerControl9 = other9.biggerControl;
		// Several held components do not add up: whether one pair or all five are true, the rise
		// stays 5.5 units per second.
		if (thisControl55 && biggerControl55 || thisControl7 && biggerControl7 || thisControl6 && biggerControl6 || thisControl8 && biggerControl8 || thisControl9 && biggerControl9)
		{
			Vector3 position = rigidbody.position;
			// At 60 frames per second, deltaTime is about 0.0167, so each frame adds about 0.092
			// to y.
			position.y += Time.deltaTime * 5.5f;
			rigidbody.position = position;
		}
	}

	public void Main()
	{
	}
}
