/*
 * On any collision, adds 100 to the number field of the character_mid2 component fetched from
 * character in Awake, then destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class cristal : MonoBehaviour
{
	public GameObject character;
	public character_mid2 other;

	public virtual void Awake()
	{
		this.other = (character_mid2) this.character.GetComponent("character_mid2");
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		this.other.number = this.other.number + 100;
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
