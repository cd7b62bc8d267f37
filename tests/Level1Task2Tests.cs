/*
 * Checks level 1's second task by building each actor from bodies, stepping the stub scene and
 * reading positions, velocities and shown textures. Walking right lowers x, and expected x values
 * are a speed times the 0.02-second frame times the frames held. Collisions come in as Collision
 * objects: character21 lands on one with no contacts, while the walker's landing depends on the
 * contact's height below it, so Contact builds one point at a chosen y.
 */
using UnityEngine;
using Xunit;

// Level 1's second task: the walker, the floating objects, the water and the sliding platform, and character21.
public class Level1Task2Tests : SceneTest
{
	static character21 Character21(int countDownSeconds)
	{
		character21 character = Dressed(Body("character21", 0, -137).AddComponent<character21>());
		character.countDownSeconds = countDownSeconds;
		character.gameObject.SendMessage("Awake");
		return character;
	}

	[Fact]
	public void Character21ShowsItsTimerAndWalksAndJumps()
	{
		character21 character = Character21(120);
		// 50 frames of 0.02 s are one second, so a 120-second countdown reads 01:59.
		Scene.Step(50);
		character.gameObject.SendMessage("OnGUI");
		Assert.Equal("01:59", Log.Trim());

		Hold("right", 6);
		// Walking right at 256 per second for 6 frames: −256 × 0.02 × 6 = −30.72.
		Assert.Equal(-256 * 0.02f * 6, character.transform.position.x, 3);
		Assert.Same(character.walkingRight2, Shown(character));
		Scene.Step(1);
		Assert.Same(character.walkingRight1, Shown(character));

		Hold("left", 6);
		Assert.Equal(0, character.transform.position.x, 3);
		Assert.Same(character.walkingLeft1, Shown(character));

		Input.Press("up");
		// Up gives velocity (0, 270, 0) and marks the character airborne; with the velocity zeroed
		// and up still held, the next frame must not jump again.
		Scene.Step(1);
		Assert.Equal(new Vector3(0, 270, 0), character.rigidbody.velocity);
		Assert.True(character.on_air);
		character.rigidbody.velocity = new Vector3(0, 0, 0);
		Scene.Step(1);
		Assert.Equal(new Vector3(0, 0, 0), character.rigidbody.velocity);
		Input.Release("up");

		Hold("right", 1);
		// In the air the walk is half speed: one frame from x 0 gives −256 × 0.02 × 0.5 = −2.56.
		Assert.Equal(-256 * 0.02f * 0.5f, character.transform.position.x, 3);
		Assert.Same(character.walkingRight3, Shown(character));

		character.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(character.on_air);
	}

	[Fact]
	public void Character21PrintsTheLastMinuteAndTheEndOfTime()
	{
		// With deltaTime 1 each Step is one second: after one, 60 remain and the minute warning
		// shows; after 60 more the timer reads 00:00.
		character21 character = Character21(61);
		Time.deltaTime = 1;
		Scene.Step(1);
		character.gameObject.SendMessage("OnGUI");
		Assert.Contains("One Minute Left", Log);
		Assert.DoesNotContain("Time is Over", Log);

		Scene.Step(60);
		character.gameObject.SendMessage("OnGUI");
		Assert.Contains("Time is Over", Log);
		Assert.Contains("00:00", Log);
	}

	static level1_task2_character Walker(float x)
	{
		MainCamera();
		level1_task2_character walker = Dressed(Body("character", x, -137).AddComponent<level1_task2_character>());
		walker.is_working_l1t2 = true;
		walker.l_border = Body("l_border", 0);
		// l_border at 0 and r_border at −1000 fence the walk, right being toward −1000.
		walker.r_border = Body("r_border", -1000);
		walker.text = Body("text");
		return walker;
	}

	static Collision Contact(float y)
	{
		Collision collision = new Collision();
		collision.contacts = new[] { new ContactPoint { point = new Vector3(0, y, 0) } };
		return collision;
	}

	[Fact]
	public void WalkerWalksJumpsAndTheCameraAndTextFollow()
	{
		level1_task2_character walker = Walker(-100);

		// 10 frames right move −100 to −160, 300 per second.
		Hold("right", 10);
		Assert.Equal(-160, walker.transform.position.x, 3);
		Assert.Same(walker.walkingRight2, Shown(walker));
		Scene.Step(1);
		Assert.Same(walker.walkingRight1, Shown(walker));
		// The camera sits 400 beyond the walker (−160 − 400 = −560) and the text 45 behind it
		// (−115).
		Assert.Equal(-560, Camera.main.transform.position.x, 3);
		Assert.Equal(-115, walker.text.transform.position.x, 3);

		Hold("left", 5);
		Assert.Equal(-130, walker.transform.position.x, 3);
		Assert.Same(walker.walkingLeft1, Shown(walker));

		Hold("up", 1);
		Assert.Equal(new Vector3(0, 270, 0), walker.rigidbody.velocity);
		Assert.True(walker.on_air);
		// A contact 126 below the walker's height counts as ground.
		walker.gameObject.SendMessage("OnCollisionEnter", Contact(-137 - 126));
		Assert.False(walker.on_air);
	}

	[Fact]
	public void WalkerLandsOnlyOnGroundFarBelowAndKeepsWithinTheLeftBorder()
	{
		level1_task2_character walker = Walker(0);

		Hold("left", 5);
		Assert.Equal(0, walker.transform.position.x);

		Hold("up", 1);
		walker.rigidbody.velocity = new Vector3(0, 0, 0);
		// A contact only 100 below does not land the walker, so it stays airborne and held up
		// gives no new jump.
		walker.gameObject.SendMessage("OnCollisionEnter", Contact(-137 - 100));
		Hold("up", 1);
		Assert.True(walker.on_air);
		Assert.Equal(new Vector3(0, 0, 0), walker.rigidbody.velocity);
	}

	[Fact]
	public void WalkerFallingIsPutBackAndPassingTheRightBorderEndsTheTask()
	{
		level1_task2_character walker = Walker(-900);

		// Below y −500 the walker is put back at (0, −137).
		walker.transform.position = new Vector3(-900, -501, 0);
		Scene.Step(1);
		Assert.Equal(new Vector3(0, -137, 0), walker.transform.position);

		// Past r_border the task ends, walking stops and the camera rests at −1001 − 400 = −1401.
		walker.transform.position = new Vector3(-1001, -137, 0);
		Scene.Step(1);
		Assert.True(walker.over_l1t2);
		Hold("left", 5);
		Assert.Equal(-1001, walker.transform.position.x);
		Assert.Equal(-1401, Camera.main.transform.position.x);
	}

	static objects Floating(GameObject cube, int type, float deltaOfObject)
	{
		// Objects start at (500, 500, 0), so a refused click shows as an unchanged position.
		objects floating = Body("object", 500, 500).AddComponent<objects>();
		floating.cube = cube;
		floating.object_type = type;
		floating.deltaOfObject = deltaOfObject;
		return floating;
	}

	[Fact]
	public void FloatingObjectsGoOnTheWaterAtTheCubeAndBobOrSink()
	{
		GameObject cube = Body("cube", -10000, 0);
		objects raft = Floating(cube, 0, 30);
		objects stone = Floating(cube, 1, 10);

		// The raft goes to the cube's x, its own deltaOfObject height and z 250, and the cube
		// moves 250 on; the stone, type 1, lands at −10250 and leaves the cube there.
		raft.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(-10000, 30, 250), raft.transform.position);
		Assert.Equal(-10250, cube.transform.position.x);
		stone.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(-10250, 10, 250), stone.transform.position);
		Assert.Equal(-10250, cube.transform.position.x);

		// The raft bobs 0.2 a frame, down to 16 after 70 frames and back to 30 after 70 more; the
		// stone sinks 0.6 a frame, and after 810 steps the test expects 800 frames' worth, 10 −
		// 480 = −470.
		Scene.Step(70);
		Assert.Equal(16, raft.transform.position.y, 3);
		Assert.Equal(10 - 70 * 0.6f, stone.transform.position.y, 2);
		Scene.Step(70);
		Assert.Equal(30, raft.transform.position.y, 3);
		Scene.Step(670);
		Assert.Equal(10 - 800 * 0.6f, stone.transform.position.y, 1);
	}

	[Fact]
	public void FloatingObjectStoodOnFiveTimesSinksThenComesBackUp()
	{
		// Type 2 with deltaY 0.25 bobs; the fifth OnCollisionStay turns it into type 3.
		objects floating = Floating(Body("cube", -10000, 0), 2, 30);
		floating.deltaY = 0.25f;
		floating.gameObject.SendMessage("OnMouseUp");
		Scene.Step(30);

		for (int i = 0; i < 4; i++) {
			floating.gameObject.SendMessage("OnCollisionStay", new Collision());
		}
		Assert.Equal(2, floating.object_type);
		floating.gameObject.SendMessage("OnCollisionStay", new Collision());
		Assert.Equal(3, floating.object_type);

		Scene.Step(150);
		// Sinking starts from 22.5 (30 − 30 × 0.25) at 1.25 a frame; 157 frames later it is back
		// at 30 and one more frame makes it type 2 again.
		Assert.Equal(22.5f - 150 * 1.25f, floating.transform.position.y);
		Scene.Step(157);
		Assert.Equal(30, floating.transform.position.y);
		Scene.Step(1);
		Assert.Equal(2, floating.object_type);
		floating.gameObject.SendMessage("OnCollisionStay", new Collision());
		Assert.Equal(2, floating.object_type);
		Scene.Step(70);
		// Bobbing resumes: 30 − 70 × 0.25 = 12.5.
		Assert.Equal(30 - 70 * 0.25f, floating.transform.position.y);
	}

	[Fact]
	public void FloatingObjectRefusesAClickPastTheLastPlaceOrOnTheWater()
	{
		GameObject cube = Body("cube", -11050, 0);
		objects late = Floating(cube, 0, 30);
		// At −11050 the cube is past the last place, so the click leaves the object at its start
		// and off the water.
		late.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(500, 500, 0), late.transform.position);
		Assert.False(late.on_water);

		cube.transform.position = new Vector3(-10000, 0, 0);
		late.gameObject.SendMessage("OnMouseUp");
		// A second click on a placed object is refused: the object stays at −10000 and the cube at
		// −10250.
		late.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(-10000, late.transform.position.x);
		Assert.Equal(-10250, cube.transform.position.x);
	}

	[Fact]
	public void WaterAlternatesItsTexturesAndThePlatformSlidesBackAndForth()
	{
		water pond = Dressed(Body("water").AddComponent<water>());
		yatay platform = Body("yatay").AddComponent<yatay>();

		// The water shows nothing for 50 frames, then switches texture every 50; the platform
		// moves 1 a frame, is at −99 with x rising after 151 frames, reaches 125 after 375 and
		// turns back the next frame.
		Scene.Step(50);
		Assert.Null(Shown(pond));
		Scene.Step(1);
		Assert.Same(pond.water_tex_1, Shown(pond));
		Assert.Equal(-51, platform.transform.position.x);
		Scene.Step(50);
		Assert.Same(pond.water_tex_2, Shown(pond));
		Scene.Step(50);
		Assert.Same(pond.water_tex_1, Shown(pond));
		Assert.Equal(-99, platform.transform.position.x);
		Scene.Step(224);
		Assert.Equal(125, platform.transform.position.x);
		Scene.Step(1);
		Assert.Equal(124, platform.transform.position.x);
	}
}
