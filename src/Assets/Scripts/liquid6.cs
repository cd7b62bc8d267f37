/*
 * Moves this object's Rigidbody up while the musluk55 or the musluk7 component is held down with
 * its biggerControl set. Awake caches three components. Update copies their flags into fields.
 */
using System;
using UnityEngine;

[Serializable]
public class liquid6 : MonoBehaviour
{
	public musluk55 other55;
	public GameObject muslukObject55;
	public bool thisControl55;
	public musluk7 other7;
	public GameObject muslukObject7;
	public bool thisControl3;
	public musluk6 other6;
	public GameObject muslukObject6;
	public bool thisControl6;
	public bool biggerControl55;
	public bool biggerControl7;
	public bool biggerControl6;
	public int count;

	public void Awake()
	{
		other55 = (musluk55)muslukObject55.GetComponent("musluk55");
		other7 = (musluk7)muslukObject7.GetComponent("musluk7");
		other6 = (musluk6)muslukObject6.GetComponent("musluk6");
	}

	public void Update()
	{
		thisControl55 = other55.control;
		thisControl6 = other6.control;
		biggerControl55 = other55.biggerControl;
		biggerControl6 = other6.biggerControl;
		biggerControl7 = other7.biggerControl;
		// The held state of musluk7 is read straight from the component here instead of from a
		// copied field; either pair alone is enough to rise.
		if (thisControl55 && biggerControl55 || other7.control && biggerControl7)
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
