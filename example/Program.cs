/*
 * Builds one scene object by object, wires each container script to its tap and the two columns to
 * their taps, then gives okey the columns, four named textures and the key's body. Scene.Load must
 * run first, because it empties the object list that every GameObject constructor appends to.
 * Awake is broadcast only once every field is set. Main then clicks okey, pours from two taps,
 * clicks again and prints the fields and positions the scripts leave.
 */
using System;
using UnityEngine;

// Plays the first task of Level 1 through the stand-in engine: the host builds the objects its scene holds, sets
// their fields as the scene does, and sends the engine's messages and frames. Every result comes from the scripts.
public class Program
{
	/// <summary>
	/// Every object made here gets a Rigidbody and a Renderer, so rigidbody and renderer lookups
	/// through it return components instead of null.
	/// </summary>
	static GameObject Make(string name, string tag, float y)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.transform.position = new Vector3(0, y, 0);
		gameObject.AddComponent<Rigidbody>();
		gameObject.AddComponent<Renderer>();
		return gameObject;
	}

	static GameObject Emitter()
	{
		GameObject emitter = new GameObject("emitter");
		emitter.AddComponent<ParticleEmitter>();
		return emitter;
	}

	/// <summary>
	/// A blank 64 by 64 texture; only its name tells which one a material ends up showing, as the
	/// board printout reads.
	/// </summary>
	static Texture2D Art(string name)
	{
		Texture2D texture = new Texture2D(64, 64);
		texture.name = name;
		return texture;
	}

	/// <summary>
	/// Sixty frames at Time.deltaTime 0.02 advance Time.time by 1.2 while the tap is held; the
	/// release is sent with no frame after it.
	/// </summary>
	static void Pour(GameObject tap)
	{
		tap.SendMessage("OnMouseDown");
		Scene.Step(60);
		tap.SendMessage("OnMouseUp");
	}

	public static void Main()
	{
		Scene.Load();
		// Camera.main looks this object up by the MainCamera tag, so the tag must be set before
		// any script asks for it.
		new GameObject("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";

		// Each tap gets its own emitter object, which holds a ParticleEmitter but no Rigidbody or
		// Renderer.
		musluk1 tap1 = Make("musluk1", null, 200).AddComponent<musluk1>();
		tap1.goEmitter = Emitter();
		musluk2 tap2 = Make("musluk2", null, 200).AddComponent<musluk2>();
		tap2.goEmitter = Emitter();
		musluk3 tap3 = Make("musluk3", null, 200).AddComponent<musluk3>();
		tap3.goEmitter = Emitter();
		musluk55 tap55 = Make("musluk55", null, 200).AddComponent<musluk55>();
		tap55.goEmitter = Emitter();
		musluk6 tap6 = Make("musluk6", null, 200).AddComponent<musluk6>();
		tap6.goEmitter = Emitter();
		musluk7 tap7 = Make("musluk7", null, 200).AddComponent<musluk7>();
		tap7.goEmitter = Emitter();

		// All six containers share one tag, so the printed count of that tag shows how many remain
		// in the scene's object list.
		sivi1 container1 = Make("sivi1", "l1t1objects", 150).AddComponent<sivi1>();
		container1.muslukObject1 = tap1.gameObject;
		sivi2 container2 = Make("sivi2", "l1t1objects", 150).AddComponent<sivi2>();
		container2.muslukObject2 = tap2.gameObject;
		sivi3 container3 = Make("sivi3", "l1t1objects", 150).AddComponent<sivi3>();
		container3.muslukObject3 = tap3.gameObject;
		sivi55 container55 = Make("sivi55", "l1t1objects", 150).AddComponent<sivi55>();
		container55.muslukObject55 = tap55.gameObject;
		sivi6 container6 = Make("sivi6", "l1t1objects", 150).AddComponent<sivi6>();
		container6.muslukObject6 = tap6.gameObject;
		sivi7 container7 = Make("sivi7", "l1t1objects", 150).AddComponent<sivi7>();
		container7.muslukObject7 = tap7.gameObject;

		liquidx column1 = Make("liquidx", null, -162).AddComponent<liquidx>();
		column1.muslukObject1 = tap1.gameObject;
		column1.muslukObject2 = tap2.gameObject;
		column1.muslukObject3 = tap3.gameObject;
		liquidx2 column2 = Make("liquidx2", null, -197).AddComponent<liquidx2>();
		column2.muslukObject55 = tap55.gameObject;
		column2.muslukObject7 = tap7.gameObject;
		column2.muslukObject6 = tap6.gameObject;

		// FindGameObjectWithTag returns the first match in creation order, so each of these tags
		// must stay unique.
		GameObject board = Make("tahta", "tahta", 0);
		GameObject doorFront = Make("kapion", "kapion", 0);
		GameObject doorBack = Make("kapiarka", "kapiarka", 0);
		okey check = Make("okey", null, 0).AddComponent<okey>();
		check.is_working_l1t1 = true;
		check.controlObject1 = column1.gameObject;
		check.controlObject2 = column2.gameObject;
		check.open1 = Art("open1");
		check.open2 = Art("open2");
		check.open3 = Art("open3");
		check.open4 = Art("open4");
		check.anahtar = Make("anahtar", null, 0).rigidbody;

		// Awake reaches every object in creation order, and SendMessage finds private methods too.
		Scene.Broadcast("Awake");

		Console.WriteLine("> okey clicked with both columns low");
		check.gameObject.SendMessage("OnMouseDown");
		// One frame: Time.time rises by 0.02 and Update goes to every live object.
		Scene.Step(1);
		Console.WriteLine("finished: " + check.finished + ", okey z: " + check.transform.position.z + ", kapion z: " + doorFront.transform.position.z + ", l1t1objects: " + GameObject.FindGameObjectsWithTag("l1t1objects").Length);

		Console.WriteLine("> musluk1 held for 60 frames, then musluk7");
		Pour(tap1.gameObject);
		Pour(tap7.gameObject);

		Console.WriteLine("> okey clicked, 40 more frames");
		check.gameObject.SendMessage("OnMouseDown");
		// Forty-one frames: one for the click and the forty the printout names.
		Scene.Step(41);

		Console.WriteLine("liquidx y: " + column1.transform.position.y + ", gameControl: " + column1.gameControl);
		Console.WriteLine("liquidx2 y: " + column2.transform.position.y + ", gameControl: " + column2.gameControl);
		Console.WriteLine("sivi1 y: " + container1.transform.position.y + ", musluk1 biggerControl: " + tap1.biggerControl);
		Console.WriteLine("sivi7 y: " + container7.transform.position.y + ", musluk7 biggerControl: " + tap7.biggerControl);
		Console.WriteLine("board: " + board.renderer.material.mainTexture.name + ", key gravity: " + check.anahtar.useGravity);
		Console.WriteLine("okey z: " + check.transform.position.z + ", kapion z: " + doorFront.transform.position.z + ", kapiarka z: " + doorBack.transform.position.z + ", l1t1objects: " + GameObject.FindGameObjectsWithTag("l1t1objects").Length);
	}
}
