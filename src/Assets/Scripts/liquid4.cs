/*
 * Moves this object's Rigidbody up while any of the four linked musluk components (1 to 4) is held
 * down and has biggerControl set. Awake finds each component by type name on its assigned
 * GameObject, so each object must carry that component; if one is missing, the cast yields null
 * and Update fails on its first read. Each frame the flags are copied into public fields, and an
 * OR of four AND pairs decides whether to move.
 */
using System;
using UnityEngine;

[Serializable]
public class liquid4 : MonoBehaviour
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
	public musluk4 other4;
	public GameObject muslukObject4;
	public bool thisControl4;
	public bool biggerControl1;
	public bool biggerControl2;
	public bool biggerControl3;
	public bool biggerControl4;

	public void Awake()
	{
		other1 = (musluk1)muslukObject1.GetComponent("musluk1");
		other3 = (musluk3)muslukObject3.GetComponent("musluk3");
		other2 = (musluk2)muslukObject2.GetComponent("musluk2");
		other4 = (musluk4)muslukObject4.GetComponent("musluk4");
	}

	public void Update()
	{
		thisControl1 = other1.control;
		thisControl3 = other3.control;
		thisControl2 = other2.control;
		thisControl4 = other4.control;
		biggerControl1 = other1.biggerControl;
		biggerControl2 = other2.biggerControl;
		biggerControl3 = other3.biggerControl;
		biggerControl4 = other4.biggerControl;
		if (thisControl1 && biggerControl1 || thisControl3 && biggerControl3 || thisControl2 && biggerControl2 || thisControl4 && biggerControl4)
		{
			Vector3 position = rigidbody.position;
			// A full second of holding lifts y by 5.5.
			position.y += Time.deltaTime * 5.5f;
			rigidbody.position = position;
		}
	}

	public void Main()
	{
	}
}
