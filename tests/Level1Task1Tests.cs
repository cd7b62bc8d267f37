/*
 * Builds level 1's first task from bodies and the game's scripts, then drives it frame by frame
 * through the stub scene to check what the taps, containers, target columns and okey button do.
 * Tap and TapsAndColumns create every tap with its emitter object and wire each column's
 * muslukObject fields to the tap whose number follows that prefix. Awake is sent only after that
 * wiring. Clicks are OnMouseDown and OnMouseUp messages, and each Scene.Step adds the 0.02-second
 * frame to Time.time before Update, so expected heights are rates times 0.02 or per-frame amounts
 * times the frame count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Level 1's first task: the taps, their containers, the liquid columns and the okey check button.
public class Level1Task1Tests : SceneTest
{
	/// <summary>
	/// Each tap number is also a class suffix; 55 is a tap of its own, listed between 5 and 6, and
	/// it is the suffix a muslukObject55 field is matched by.
	/// </summary>
	static readonly string[] tapNumbers = { "1", "2", "3", "4", "5", "55", "6", "7", "8", "9" };

	// A tap of that class with its emitter, as the scene holds it.
	static GameObject Tap(string number)
	{
		GameObject tap = Body("musluk" + number);
		Component script = Script(tap, "musluk" + number);
		GameObject emitter = new GameObject("emitter" + number);
		emitter.AddComponent<ParticleEmitter>();
		// goEmitter is set by reflection because script is typed only as Component.
		script.GetType().GetField("goEmitter").SetValue(script, emitter);
		return tap;
	}

	// Every tap, and a column of each given class pointing at the taps it names, sent Awake.
	static Dictionary<string, GameObject> TapsAndColumns(Dictionary<string, GameObject> columns, params string[] classes)
	{
		// Taps are keyed by number, so a field named muslukObject55 gets taps["55"]; a field whose
		// suffix is not in tapNumbers makes the indexer throw KeyNotFoundException.
		Dictionary<string, GameObject> taps = tapNumbers.ToDictionary(number => number, Tap);
		foreach (string name in classes) {
			GameObject column = Body(name);
			Component script = Script(column, name);
			// GetFields() without flags returns public fields only, so only public muslukObject
			// fields are wired.
			foreach (FieldInfo field in script.GetType().GetFields().Where(field => field.Name.StartsWith("muslukObject"))) {
				field.SetValue(script, taps[field.Name.Substring("muslukObject".Length)]);
			}
			columns[name] = column;
		}
		// One broadcast reaches every object in the scene, taps and columns alike, after all links
		// are set.
		Scene.Broadcast("Awake");
		return taps;
	}

	[Fact]
	public void HeldTapPoursAndItsContainerTurnsAndDrops()
	{
		GameObject[] taps = { Tap("1"), Tap("55") };
		sivi1 container1 = Body("sivi1", y: 200).AddComponent<sivi1>();
		container1.muslukObject1 = taps[0];
		sivi55 container55 = Body("sivi55", y: 200).AddComponent<sivi55>();
		container55.muslukObject55 = taps[1];
		musluk1 tap1 = Dressed(taps[0].GetComponent<musluk1>());
		musluk55 tap55 = Dressed(taps[1].GetComponent<musluk55>());
		Scene.Broadcast("Awake");
		Component[] containers = { container1, container55 };
		// The two tap classes keep their textures under different field names, so the pairs are
		// gathered by hand.
		Texture[] first = { tap1.d, tap55.musluk1 };
		Texture[] second = { tap1.musluk2, tap55.musluk2 };
		ParticleEmitter[] emitters = { tap1.goEmitter.particleEmitter, tap55.goEmitter.particleEmitter };

		for (int i = 0; i < taps.Length; i++) {
			taps[i].SendMessage("OnMouseDown");
			Scene.Step(10);
			// After 10 held frames the emitter pours straight down at 60 and the tap shows its
			// first texture; the 11th frame switches to the second.
			Assert.True(emitters[i].emit);
			Assert.Equal(new Vector3(0, -60, 0), emitters[i].worldVelocity);
			Assert.Same(first[i], Shown(taps[i].transform));
			Scene.Step(1);
			Assert.Same(second[i], Shown(taps[i].transform));
			// 11 frames of pouring drop the container 0.9 each: 200 − 9.9 = 190.1, and tilt it
			// away from the identity rotation.
			Assert.Equal(200 - 11 * 0.9f, containers[i].transform.position.y, 3);
			Assert.NotEqual(0, containers[i].transform.rotation.x);

			taps[i].SendMessage("OnMouseUp");
			Scene.Step(1);
			Assert.Equal(new Vector3(0, 0, 0), emitters[i].worldVelocity);
			// Release zeroes the emitter's velocity and leaves the container at 190.1.
			Assert.Equal(200 - 11 * 0.9f, containers[i].transform.position.y, 3);
		}
	}

	[Fact]
	public void SpentContainerFreezesAndItsTapStopsPouring()
	{
		Dictionary<string, GameObject> columns = new Dictionary<string, GameObject>();
		GameObject tap = TapsAndColumns(columns, "liquidx")["1"];
		// Starting at 116, the container sinks only two frames' worth, 116 − 1.8 = 114.2, and is
		// frozen with FreezeAll within 3 steps.
		sivi1 container = Body("sivi1", y: 116).AddComponent<sivi1>();
		container.muslukObject1 = tap;
		// Only this container is sent Awake, since the broadcast in TapsAndColumns ran before it
		// existed.
		container.gameObject.SendMessage("Awake");
		musluk1 tap1 = tap.GetComponent<musluk1>();

		tap.SendMessage("OnMouseDown");
		Scene.Step(3);
		Assert.False(tap1.biggerControl);
		Assert.Equal(RigidbodyConstraints.FreezeAll, container.rigidbody.constraints);
		// The column height is taken once the tap has stopped, to check that the next 5 frames do
		// not raise it.
		float columnY = columns["liquidx"].transform.position.y;
		Scene.Step(5);
		Assert.Equal(116 - 2 * 0.9f, container.transform.position.y, 3);
		Assert.Equal(new Vector3(0, 0, 0), tap1.goEmitter.particleEmitter.worldVelocity);
		Assert.Equal(columnY, columns["liquidx"].transform.position.y);
	}

	[Fact]
	public void EachColumnRisesWhileATapOfItsConditionPours()
	{
		Dictionary<string, GameObject> columns = new Dictionary<string, GameObject>();
		Dictionary<string, GameObject> taps = TapsAndColumns(columns, "liquid2", "liquid4", "liquid5", "liquid55", "liquid6", "liquid8", "liquid9", "liquidx", "liquidx2");
		// Each string lists the raised columns in the order read from columns.Keys, which here is
		// the order they were created; tap 7, for example, raises liquid55 with the four columns
		// of tap 55 but not liquidx.
		Dictionary<string, string> risen = new Dictionary<string, string> {
			{ "1", "liquid2 liquid4 liquid5 liquidx" },
			{ "2", "liquid4 liquid5 liquidx" },
			{ "3", "liquid2 liquid4 liquid5 liquidx" },
			{ "4", "liquid4 liquid5" },
			{ "5", "liquid5" },
			{ "55", "liquid6 liquid8 liquid9 liquidx2" },
			{ "6", "liquid8 liquid9 liquidx2" },
			{ "7", "liquid55 liquid6 liquid8 liquid9 liquidx2" },
			{ "8", "liquid8 liquid9" },
			{ "9", "liquid9" },
		};

		foreach (string number in tapNumbers) {
			Dictionary<string, float> before = columns.ToDictionary(column => column.Key, column => column.Value.transform.position.y);
			taps[number].SendMessage("OnMouseDown");
			Scene.Step(1);
			taps[number].SendMessage("OnMouseUp");
			string[] rose = columns.Keys.Where(name => columns[name].transform.position.y != before[name]).ToArray();
			Assert.Equal(risen[number], string.Join(" ", rose));
			// One frame of pouring raises each listed column by 5.5 × 0.02 = 0.11.
			Assert.All(rose, name => Assert.Equal(before[name] + 5.5f * 0.02f, columns[name].transform.position.y, 4));
		}
	}

	[Fact]
	public void TargetColumnsAreInPlayOnlyInsideTheirBand()
	{
		Dictionary<string, GameObject> columns = new Dictionary<string, GameObject>();
		TapsAndColumns(columns, "liquidx", "liquidx2");
		liquidx column1 = columns["liquidx"].GetComponent<liquidx>();
		liquidx2 column2 = columns["liquidx2"].GetComponent<liquidx2>();

		// liquidx counts only strictly inside −160 and −125: both ends are out, −159.9 and −125.1
		// are in; each Step lets Update read the new height.
		foreach ((float y, bool inPlay) in new[] { (-160f, false), (-159.9f, true), (-125.1f, true), (-125f, false) }) {
			column1.transform.position = new Vector3(0, y, 0);
			Scene.Step(1);
			Assert.Equal(inPlay, column1.gameControl);
		}
		// liquidx2's band is likewise open at both ends, −195 to −165.
		foreach ((float y, bool inPlay) in new[] { (-195f, false), (-194.9f, true), (-165.1f, true), (-165f, false) }) {
			column2.transform.position = new Vector3(0, y, 0);
			Scene.Step(1);
			Assert.Equal(inPlay, column2.gameControl);
		}
	}

	// The okey button with its two target columns at those heights, the board, the doors, the key and two of the
	// task's objects, as the scene holds them.
	static okey CheckButton(Dictionary<string, GameObject> columns, float y1, float y2)
	{
		TapsAndColumns(columns, "liquidx", "liquidx2");
		Body("tahta", tag: "tahta");
		Body("kapion", tag: "kapion");
		Body("kapiarka", tag: "kapiarka");
		Body("sivi", tag: "l1t1objects");
		Body("sivi", tag: "l1t1objects");
		// The tagged bodies are the board, the doors and the task objects that the tests then look
		// up by tag.
		okey check = Dressed(Body("okey").AddComponent<okey>());
		check.is_working_l1t1 = true;
		check.anahtar = Body("anahtar").rigidbody;
		columns["liquidx"].transform.position = new Vector3(0, y1, 0);
		columns["liquidx2"].transform.position = new Vector3(0, y2, 0);
		check.controlObject1 = columns["liquidx"];
		check.controlObject2 = columns["liquidx2"];
		check.gameObject.SendMessage("Awake");
		// One frame after Awake lets the columns' Update see the heights just set before any
		// click.
		Scene.Step(1);
		return check;
	}

	[Fact]
	public void OkeyFinishesTheTaskWhenBothColumnsAreInTheirBand()
	{
		// −150 and −180 lie inside the bands (−160, −125) and (−195, −165).
		okey check = CheckButton(new Dictionary<string, GameObject>(), -150, -180);
		Texture board() => GameObject.FindGameObjectWithTag("tahta").renderer.material.mainTexture;

		check.gameObject.SendMessage("OnMouseDown");
		Scene.Step(1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("l1t1objects"));
		Assert.Equal(-500, check.transform.position.z);
		Assert.Equal(890, GameObject.FindGameObjectWithTag("kapion").transform.position.z);
		Assert.Equal(100, GameObject.FindGameObjectWithTag("kapiarka").transform.position.z);

		// The board changes every 10 frames; the key's gravity turns on in the same frame as
		// open3, the 31st after the click.
		Scene.Step(10);
		Assert.Same(check.open1, board());
		Scene.Step(10);
		Assert.Same(check.open2, board());
		Scene.Step(9);
		Assert.False(check.anahtar.useGravity);
		Scene.Step(1);
		Assert.Same(check.open3, board());
		Assert.True(check.anahtar.useGravity);
		Scene.Step(10);
		Assert.Same(check.open4, board());
		Assert.Equal(-500, check.transform.position.z);
	}

	[Fact]
	public void OkeyRefusesAClickWithAColumnOutOfItsBand()
	{
		Dictionary<string, GameObject> columns = new Dictionary<string, GameObject>();
		// −160 is the open lower end of liquidx2's band, so the click is refused; moving the
		// column into the band later, with no new click, leaves the task unfinished.
		okey check = CheckButton(columns, -150, -160);

		check.gameObject.SendMessage("OnMouseDown");
		Scene.Step(1);
		columns["liquidx2"].transform.position = new Vector3(0, -180, 0);
		Scene.Step(1);

		Assert.False(check.finished);
		Assert.Equal(0, check.transform.position.z);
		Assert.Equal(0, GameObject.FindGameObjectWithTag("kapion").transform.position.z);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("l1t1objects").Length);
		Assert.Null(GameObject.FindGameObjectWithTag("tahta").renderer.material.mainTexture);
	}
}
