/*
 * Checks level 2's diamond run and archer task by building each actor from bodies, stepping the
 * stub scene and reading positions, velocities, shown texture names and tags. Runner and Archer
 * set up the camera, the player and the bounding bodies whose positions the scripts compare with.
 * Shoot plays the bow with Hold and finds a new arrow by diffing the objects tagged arrow, since a
 * copy keeps its original's tag; Spin turns an arrow's rotation back into degrees about z. Walking
 * right lowers x here as in level 1.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Level 2's diamond run and archer task: the runner and its diamonds, the door, the pacing cows, the archer and its
// arrows, the lamps and the oil, the pumpkin and its key, and the pre-warmed particles.
public class Level2Tests : SceneTest
{
	static character_mid2 Runner()
	{
		MainCamera();
		character_mid2 runner = Dressed(Body("character_mid2", 0, -100).AddComponent<character_mid2>());
		runner.is_working_mid2 = true;
		// bound at 1000 and rightbound at −1000 fence the run; path sits at the runner's starting
		// height.
		runner.bound = Body("bound", 1000);
		runner.rightbound = Body("rightbound", -1000);
		runner.path = Body("path", 0, -100);
		return runner;
	}

	[Fact]
	public void RunnerWalksJumpsAndScoresTheDiamondsItHits()
	{
		character_mid2 runner = Runner();
		elmasx diamondX = Body("elmasx", tag: "diamond").AddComponent<elmasx>();
		diamondX.character = runner.gameObject;
		elmasy diamondY = Body("elmasy", tag: "diamond").AddComponent<elmasy>();
		diamondY.character = runner.gameObject;
		cristal crystal = Body("cristal", tag: "diamond").AddComponent<cristal>();
		crystal.character = runner.gameObject;
		Scene.Broadcast("Awake");

		// The diamonds move 2 a frame: elmasy falls from 118 to 38 between frames 59 and 99, and
		// elmasx goes from 198 to −2 over the next 100.
		Scene.Step(59);
		Assert.Equal(118, diamondY.transform.position.y, 3);
		Scene.Step(40);
		Assert.Equal(198, diamondX.transform.position.x, 3);
		Assert.Equal(38, diamondY.transform.position.y, 3);
		Scene.Step(100);
		Assert.Equal(-2, diamondX.transform.position.x, 3);

		// Each hit diamond adds 100 and is removed, so the GUI ends with 300.
		foreach (Component diamond in new Component[] { diamondX, diamondY, crystal }) {
			diamond.gameObject.SendMessage("OnCollisionEnter", new Collision());
		}
		Assert.Equal(300, runner.number);
		Assert.Empty(GameObject.FindGameObjectsWithTag("diamond"));
		runner.gameObject.SendMessage("OnGUI");
		Assert.EndsWith("300", Log.TrimEnd());

		Hold("right", 5);
		// 5 frames right give −30, 300 per second, and the camera stands at −424.
		Assert.Equal(-30, runner.transform.position.x, 3);
		Assert.Equal(-424, Camera.main.transform.position.x, 3);
		Assert.Equal("walkingRight1", Shown(runner).name);
		Hold("up", 1);
		Assert.Equal(new Vector3(0, 300, 0), runner.rigidbody.velocity);
		Assert.True(runner.on_air);
	}

	[Fact]
	public void RunnerLandsOnlyLowAndItsRunEndsBelowThePath()
	{
		character_mid2 runner = Runner();
		runner.gameObject.SendMessage("Awake");
		Hold("up", 1);
		// A landing counts only at y −81 or lower; at −80 the runner stays airborne.
		runner.transform.position = new Vector3(0, -80, 0);
		runner.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.True(runner.on_air);
		runner.transform.position = new Vector3(0, -81, 0);
		runner.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(runner.on_air);

		// At y −200 the camera stays put and the run goes on; at −201 the run ends and walking
		// stops.
		Camera.main.transform.position = new Vector3(-1000, 0, 0);
		runner.transform.position = new Vector3(0, -200, 0);
		Scene.Step(1);
		Assert.Equal(-1000, Camera.main.transform.position.x);
		Assert.False(runner.over_mid2);
		runner.transform.position = new Vector3(0, -201, 0);
		Scene.Step(1);
		Assert.True(runner.over_mid2);
		Hold("right", 5);
		Assert.Equal(0, runner.transform.position.x);
	}

	[Fact]
	public void DoorOpensPastDoorOpenAndClosesPastDoorClose()
	{
		door1 door = Dressed(Body("door1").AddComponent<door1>());
		// A Rigidbody's position here is its transform's, so moving it moves the character's body.
		door.character = Body("character", 100).rigidbody;
		door.door_open = Body("door_open", 0);
		door.door_close = Body("door_close", -500);

		// With the character at x 100, short of door_open at 0, no texture is set.
		Scene.Step(100);
		Assert.Null(Shown(door));
		door.character.position = new Vector3(-100, 0, 0);
		// Past door_open the door opens one step every 25 frames and holds at pos3; past
		// door_close at −500 it closes the same way.
		foreach (string texture in new[] { "door1_pos1", "door1_pos2", "door1_pos3", "door1_pos3" }) {
			Scene.Step(25);
			Assert.Equal(texture, Shown(door).name);
		}
		door.character.position = new Vector3(-600, 0, 0);
		foreach (string texture in new[] { "door1_pos3", "door1_pos2", "door1_pos1" }) {
			Scene.Step(25);
			Assert.Equal(texture, Shown(door).name);
		}
	}

	[Fact]
	public void CowsPaceOneWayAndBack()
	{
		inek cow = Dressed(Body("inek").AddComponent<inek>());
		ineklong longCow = Dressed(Body("ineklong").AddComponent<ineklong>());
		inekters backwardCow = Dressed(Body("inekters").AddComponent<inekters>());
		Component[] cows = { cow, longCow, backwardCow };

		// inek moves 1.6 a frame (−480, then −960) and is at −640 facing left by frame 1600;
		// ineklong and inekters are back at 0 facing left after 600.
		Scene.Step(300);
		Assert.Equal(new[] { -480f, -300f, 240f }, cows.Select(walker => (float) Math.Round(walker.transform.position.x)));
		Assert.All(cows, walker => Assert.Equal("walkingRight2", Shown(walker).name));
		Scene.Step(300);
		Assert.Equal(new[] { -960f, 0f, 0f }, cows.Select(walker => (float) Math.Round(walker.transform.position.x)));
		Assert.Equal(new[] { "walkingRight2", "walkingLeft2", "walkingLeft2" }, cows.Select(walker => Shown(walker).name));
		Scene.Step(1000);
		Assert.Equal(-640, cow.transform.position.x, 0);
		Assert.Equal("walkingLeft2", Shown(cow).name);
	}

	// The archer's arrow prefabs carry script c; kept off the playfield (z below 0), they do not spin.
	static Rigidbody ArrowPrefab(GameObject doorClose)
	{
		GameObject arrow = Body("arrow", 0, 0, -1000, tag: "arrow");
		// The prefabs are the two arrow-tagged objects still left once a shot arrow is gone.
		arrow.AddComponent<c>().door_close = doorClose;
		return arrow.rigidbody;
	}

	static character_level2_task2 Archer(float x)
	{
		MainCamera();
		character_level2_task2 archer = Dressed(Body("archer", x, 0).AddComponent<character_level2_task2>());
		archer.is_working_mid3 = true;
		// door_close at −1000 and mid3_limit at 1000 bound the archer; the oil bounds at 100 and
		// −100 limit where a shot pushes it.
		archer.door_close = Body("door_close", -1000);
		archer.mid3_limit = Body("mid3_limit", 1000);
		archer.left_oil_bound = Body("left_oil_bound", 100);
		archer.right_oil_bound = Body("right_oil_bound", -100);
		archer.right_oil_bound2 = Body("right_oil_bound2", -100);
		archer.temp_arrow_Right = ArrowPrefab(archer.door_close);
		archer.temp_arrow_Left = ArrowPrefab(archer.door_close);
		return archer;
	}

	// Presses space and plays the bow to its 16th frame, where the arrow leaves; returns the new arrow.
	static GameObject Shoot()
	{
		GameObject[] before = GameObject.FindGameObjectsWithTag("arrow");
		Hold("space", 15);
		// An unchanged tagged set after 15 frames pins the shot to the 16th; Single fails the test
		// if that frame adds none or several.
		Assert.Equal(before, GameObject.FindGameObjectsWithTag("arrow"));
		Scene.Step(1);
		return GameObject.FindGameObjectsWithTag("arrow").Except(before).Single();
	}

	static float Spin(GameObject arrow)
	{
		// For a turn about z alone the quaternion's z is sin(θ/2), so θ = 2·asin(z) in degrees; z
		// ≈ 0.0349 gives 4.
		return (float) (2 * Math.Asin(arrow.transform.rotation.z) * 180 / Math.PI);
	}

	[Fact]
	public void ArcherWalksJumpsAndShootsASpinningArrow()
	{
		character_level2_task2 archer = Archer(0);

		Hold("right", 5);
		Scene.Step(1);
		Assert.Equal(-30, archer.transform.position.x, 3);
		// The camera ends 400 beyond the archer: −30 − 400 = −430.
		Assert.Equal(-430, Camera.main.transform.position.x, 3);
		Assert.Equal("walkingRight1", Shown(archer).name);
		Hold("up", 1);
		Assert.Equal(new Vector3(0, 270, 0), archer.rigidbody.velocity);
		archer.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(archer.on_air);

		GameObject arrow = Shoot();
		Assert.Equal("arrowshootRight2", Shown(archer).name);
		// Facing right the arrow starts 80 toward negative x, 60 up at z 20, with velocity (−250,
		// 400).
		Assert.Equal(new Vector3(-80, 60, 20), arrow.transform.position);
		Assert.True(arrow.rigidbody.useGravity);
		Assert.Equal(new Vector3(-250, 400, 0), arrow.rigidbody.velocity);
		Assert.Equal(archer.door_close, arrow.GetComponent<c>().door_close);
		Scene.Step(10);
		// 10 frames after leaving, the arrow has turned 4 degrees about z.
		Assert.Equal(4, Spin(arrow), 3);
		Scene.Step(4);
		Assert.Equal("walkingRight1", Shown(archer).name);

		// The shot arrow is removed on collision, leaving the two prefabs.
		arrow.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("arrow").Length);
	}

	[Fact]
	public void ArcherShootsLeftAfterTurningLeftShortOfItsLimit()
	{
		// At its limit, 1000, a left step is refused and the archer keeps facing right; from 990
		// one frame gives 996, 300 per second, and turns it left.
		character_level2_task2 archer = Archer(1000);
		Hold("left", 1);
		Assert.Equal(1000, archer.transform.position.x);
		Assert.True(archer.right_direction);

		archer.transform.position = new Vector3(990, 0, 0);
		Hold("left", 1);
		Assert.Equal(996, archer.transform.position.x, 3);
		GameObject arrow = Shoot();
		// Facing left the arrow starts 50 toward positive x, 996 + 50 = 1046, with velocity (150,
		// 300).
		Assert.Equal(new Vector3(1046, 60, 20), arrow.transform.position);
		Assert.Equal(new Vector3(150, 300, 0), arrow.rigidbody.velocity);
	}

	[Fact]
	public void ArcherPastTheDoorCanNeitherWalkNorJumpAndShootsLower()
	{
		// Past door_close the archer gets big_gravity, cannot walk or jump, shoots at (−150, 300),
		// and its arrow turns 9 degrees in 10 frames.
		character_level2_task2 archer = Archer(-1001);
		Scene.Step(1);
		Assert.True(archer.big_gravity);
		Hold("right", 5);
		Hold("up", 1);
		Assert.Equal(-1001, archer.transform.position.x);
		Assert.Equal(new Vector3(0, 0, 0), archer.rigidbody.velocity);

		GameObject arrow = Shoot();
		Assert.Equal(new Vector3(-150, 300, 0), arrow.rigidbody.velocity);
		Scene.Step(10);
		Assert.True(arrow.GetComponent<c>().big_gravity);
		Assert.Equal(9, Spin(arrow), 3);
	}

	[Fact]
	public void LampsAndOilLightTheirEmittersAndPushTheArcher()
	{
		lamp lamp = Dressed(Body("lamp").AddComponent<lamp>());
		lamp.goEmitter = new GameObject("emitter");
		ParticleEmitter lampEmitter = lamp.goEmitter.AddComponent<ParticleEmitter>();
		oil oil = Body("oil").AddComponent<oil>();
		oil.floorEmitter = new GameObject("floor");
		oil.floorEmitter.AddComponent<ParticleEmitter>();

		// A hit breaks the lamp and keeps its emitter on for 999 more frames; the 1000th turns it
		// off.
		lamp.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal("lamp_broken", Shown(lamp).name);
		Assert.True(lampEmitter.emit);
		Scene.Step(999);
		Assert.True(lampEmitter.emit);
		Scene.Step(1);
		Assert.False(lampEmitter.emit);
		oil.gameObject.SendMessage("OnParticleCollision");
		Assert.True(oil.floorEmitter.particleEmitter.emit);

		character_level2_task2 archer = Archer(0);
		oil2 oil2 = Body("oil2").AddComponent<oil2>();
		oil2.xxx = archer.gameObject;
		lamp2oil2 lamp2oil2 = Body("lamp2oil2").AddComponent<lamp2oil2>();
		lamp2oil2.xxx = archer.gameObject;
		// Before lamp_shot1 a shot leaves the archer still; after oil2 is hit a shot pushes it 200
		// toward positive x, and after lamp2oil2, facing left, 200 toward negative x.
		Shoot();
		Assert.Equal(new Vector3(0, 0, 0), archer.rigidbody.velocity);
		// 14 frames let the bow return to walking before the next Shoot.
		Scene.Step(14);
		oil2.gameObject.SendMessage("OnParticleCollision");
		Assert.True(archer.lamp_shot1);
		Shoot();
		Assert.Equal(new Vector3(200, 0, 0), archer.rigidbody.velocity);
		Scene.Step(14);

		lamp2oil2.gameObject.SendMessage("OnParticleCollision");
		Assert.True(archer.lamp_shot2);
		Hold("left", 1);
		Shoot();
		Assert.Equal(new Vector3(-200, 0, 0), archer.rigidbody.velocity);
	}

	[Fact]
	public void ArcherPastTheOilBoundIsNotPushed()
	{
		// x 150 is past left_oil_bound at 100, so even with lamp_shot1 a shot gives no push.
		character_level2_task2 archer = Archer(150);
		archer.lamp_shot1 = true;
		Shoot();
		Assert.Equal(new Vector3(0, 0, 0), archer.rigidbody.velocity);
	}

	[Fact]
	public void PumpkinHitShowsTheKeyAndAClickThenEndsTheTask()
	{
		squash pumpkin = Dressed(Body("squash").AddComponent<squash>());
		pumpkin.key1 = Body("key").transform;
		pumpkin.karakter = Archer(0).gameObject;
		character_level2_task2 archer = pumpkin.karakter.GetComponent<character_level2_task2>();

		// A click before any hit leaves the key at the origin and the task open.
		Scene.Step(20);
		pumpkin.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(0, 0, 0), pumpkin.key1.position);
		Assert.False(archer.over_mid3);

		// The hit shows squash02, then squash03 after 10 frames and squash04 after 5 more, with
		// the key at z 80; the next click moves the key to a fixed spot and ends the task.
		pumpkin.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal("squash02", Shown(pumpkin).name);
		Scene.Step(10);
		Assert.Equal("squash03", Shown(pumpkin).name);
		Scene.Step(5);
		Assert.Equal("squash04", Shown(pumpkin).name);
		Assert.Equal(80, pumpkin.key1.position.z);

		pumpkin.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(-41372, 337, 70), pumpkin.key1.position);
		Assert.True(archer.over_mid3);
	}

	[Fact]
	public void ParticlesArePreWarmedForTheirInitialTime()
	{
		GameObject smoke = new GameObject("particle");
		ParticleEmitter emitter = smoke.AddComponent<ParticleEmitter>();
		smoke.AddComponent<particle>();

		// Start runs the emitter ahead 10 seconds, which the stub records as simulatedTime.
		smoke.SendMessage("Start");

		Assert.Equal(10, emitter.simulatedTime);
	}
}
