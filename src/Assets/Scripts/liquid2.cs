/*
 * Moves this object's Rigidbody up along y while the musluk1 or musluk3 component is held down and
 * has its biggerControl flag set. Awake looks up each musluk component once from its assigned
 * GameObject. Update then copies each component's control and biggerControl flags into this
 * script's fields every frame and tests them.
 */
using System;
using UnityEngine;

[Serializable]
public class liquid2 : MonoBehaviour
{
	public musluk1 other1;
	public GameObject muslukObject1;
	public bool thisControl1;
	public musluk3 other3;
	public GameObject muslukObject3;
	public bool thisControl3;
	public musluk2 other2;
	public GameObject muslukObject2;
	public bool thisControl2;
	public bool biggerControl1;
	public bool biggerControl2;
	public bool biggerControl3;
	public int count;

	public void Awake()
	{
		other1 = (musluk1)muslukObject1.GetComponent("musluk1");
		other3 = (musluk3)muslukObject3.GetComponent("musluk3");
		other2 = (musluk2)muslukObject2.GetComponent("musluk2");
	}

	public void Update()
	{
		thisControl1 = other1.control;
		thisControl3 = other3.control;
		thisControl2 = other2.control;
		biggerControl1 = other1.biggerControl;
		biggerControl2 = other2.biggerControl;
		biggerControl3 = other3.biggerControl;
		if (thisControl1 && biggerControl1 || thisControl3 && biggerControl3)
		{
			Vector3 position = rigidbody.position;
			// Scaling by Time.deltaTime gives 5.5 units per second at any frame rate, so a 0.02 s
			// frame adds 0.11 to y.
			position.y += Time.deltaTime * 5.5f;
			rigidbody.position = position;
		}
	}

	public void Main()
	{
	}
}
