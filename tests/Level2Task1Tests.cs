/*
 * Builds level 2's first task, six cow scripts on bodies at x −27700 and the ball that counts
 * them, and checks launching, walking, caging, lives and the end of the task as the stub scene
 * steps. The cow scripts are six separate classes, so their is_working flags, in_cage and the
 * ball's fields named after holders are reached by reflection. Bodies tagged ball1 to ball4 are
 * the spare balls taken away as lives are lost, and gameover is the panel moved when the last one
 * goes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Level 2's first task: the ball (top) and the six cows (selami_1..6) to drive into the cage.
public class Level2Task1Tests : SceneTest
{
	/// <summary>
	/// These names are both the bodies' names and the ball's field names; index i goes with script
	/// selami_(i + 1).
	/// </summary>
	static readonly string[] holders = { "Big_cow1", "Big_cow2", "Big_cow3", "Cow1", "Cow2", "Cow3" };
	/// <summary>
	/// Where a launched cow is placed.
	/// </summary>
	static readonly Vector3 launch = new Vector3(-27580, 150, 340);

	// The six cows, then the ball that counts them, the four spare balls and the game-over panel, sent Awake.
	static top Ball(out Component[] cows)
	{
		MainCamera();
		cows = new Component[holders.Length];
		for (int i = 0; i < holders.Length; i++) {
			cows[i] = Dressed(Script(Body(holders[i], -27700, 0), "selami_" + (i + 1)));
			cows[i].GetType().GetField("is_working_inek" + (i + 1)).SetValue(cows[i], true);
		}
		top ball = Body("top", -27580, 4).AddComponent<top>();
		ball.is_working_l2t1 = true;
		for (int i = 0; i < holders.Length; i++) {
			typeof(top).GetField(holders[i]).SetValue(ball, cows[i].gameObject);
		}
		for (int i = 1; i <= 4; i++) {
			Body("ball" + i, tag: "ball" + i);
		}
		Body("gameover", tag: "gameover");
		ball.gameObject.SendMessage("Awake");
		return ball;
	}

	static bool InCage(Component cow)
	{
		// in_cage is read by reflection because the six cow classes share no type the test could
		// cast to.
		return (bool) cow.GetType().GetField("in_cage").GetValue(cow);
	}

	[Fact]
	public void KeysDriveTheBallCowsWalkAndTheCageAndThePitCount()
	{
		top ball = Ball(out Component[] cows);

		// In the first frame cow 0 is launched at velocity (−10, 25, 0); of the rest, Big_cow2 and
		// Big_cow3 walk 0.5 toward lower x and the three small cows 0.5 toward higher x.
		Scene.Step(1);
		Assert.Equal(launch, cows[0].transform.position);
		Assert.Equal(new Vector3(-10, 25, 0), cows[0].rigidbody.velocity);
		float[] walked = { -27700 - 0.5f, -27700 - 0.5f, -27700 + 0.5f, -27700 + 0.5f, -27700 + 0.5f };
		Assert.Equal(walked, cows.Skip(1).Select(cow => cow.transform.position.x));
		Assert.All(cows, cow => Assert.Equal("walkingRight1", Shown(cow).name));
		// launched once: the rest of that second leaves the cow where it flew
		cows[0].transform.position = new Vector3(-27600, 160, 340);
		Scene.Step(1);
		Assert.Equal(new Vector3(-27600, 160, 340), cows[0].transform.position);
		// Five frames later every cow shows its second walking texture.
		Scene.Step(5);
		Assert.All(cows, cow => Assert.Equal("walkingRight2", Shown(cow).name));

		// Each arrow key sets the ball's velocity to 500 along its axis, right being toward
		// negative x.
		foreach ((string key, Vector3 velocity) in new[] { ("up", new Vector3(0, 500, 0)), ("down", new Vector3(0, -500, 0)), ("right", new Vector3(-500, 0, 0)), ("left", new Vector3(500, 0, 0)) }) {
			Hold(key, 1);
			Assert.Equal(velocity, ball.rigidbody.velocity);
		}

		// A cow at (−27900, −100) is caged, pushed to z 75 and counted.
		cows[3].transform.position = new Vector3(-27900, -100, 340);
		Scene.Step(1);
		Assert.True(InCage(cows[3]));
		Assert.Equal(75, cows[3].transform.position.z);
		Assert.Equal(1, ball.how_many);

		// The ball at y −200 costs a life: ball1 goes and the ball returns to (−27580, 4, 0) at
		// rest.
		ball.transform.position = new Vector3(-27880, -200, 0);
		Scene.Step(1);
		Assert.Null(GameObject.FindGameObjectWithTag("ball1"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("ball2"));
		Assert.Equal(new Vector3(-27580, 4, 0), ball.transform.position);
		Assert.Equal(new Vector3(0, 0, 0), ball.rigidbody.velocity);
	}

	[Fact]
	public void EachCowIsRelaunchedAtItsOwnSecondOfTheCountdown()
	{
		Ball(out Component[] cows);
		// With deltaTime 1 each Step is a second; the loop records the first second each cow
		// stands exactly at launch: 0, 10, 20 for the big cows and 5, 15, 25 for the small ones.
		Time.deltaTime = 1;
		int?[] relaunched = new int?[cows.Length];

		for (int second = 0; second <= 25; second++) {
			Scene.Step(1);
			for (int i = 0; i < cows.Length; i++) {
				if (relaunched[i] == null && cows[i].transform.position.Equals(launch)) {
					relaunched[i] = second;
				}
			}
		}

		Assert.Equal(new int?[] { 0, 10, 20, 5, 15, 25 }, relaunched);
		Assert.Equal(new Vector3(-150, 150, 0), cows[1].rigidbody.velocity);
		Assert.Equal(new Vector3(150, -250, 0), cows[2].rigidbody.velocity);
	}

	[Fact]
	public void CagedCowsAreCountedOnceAndTheSixthEndsTheTask()
	{
		top ball = Ball(out Component[] cows);
		Scene.Step(30);

		// At y −100, x −27850 is outside the cage and −27900 inside, so only one cow is counted.
		cows[2].transform.position = new Vector3(-27850, -100, 340);
		cows[3].transform.position = new Vector3(-27900, -100, 340);
		Scene.Step(3);
		Assert.False(InCage(cows[2]));
		Assert.Equal(1, ball.how_many);

		// Moving all six in, the caged one included, gives 6, so each cow counts once.
		foreach (Component cow in cows) {
			cow.transform.position = new Vector3(-27900, -200, 340);
		}
		Scene.Step(1);
		Assert.Equal(6, ball.how_many);
		Assert.True(ball.over_l2t1);
		// Once the task is over the keys no longer move the ball.
		Hold("up", 1);
		Assert.Equal(new Vector3(0, 0, 0), ball.rigidbody.velocity);
	}

	[Fact]
	public void FifthLostLifeEndsTheTaskWithTheGameOverPanel()
	{
		top ball = Ball(out Component[] cows);

		// y −100 is not low enough to lose a life.
		ball.transform.position = new Vector3(-27880, -100, 0);
		Scene.Step(1);
		Assert.Equal(0, ball.life);

		for (int life = 1; life <= 4; life++) {
			ball.transform.position = new Vector3(-27880, -200, 0);
			Scene.Step(1);
			Assert.Null(GameObject.FindGameObjectWithTag("ball" + life));
			Assert.Equal(4 - life, Enumerable.Range(1, 4).Count(i => GameObject.FindGameObjectWithTag("ball" + i) != null));
		}
		Assert.False(ball.over_l2t1);
		// The fifth drop ends the task: gameover moves to z 500, the camera to x 504 and the ball
		// back to its start.
		ball.transform.position = new Vector3(-27880, -200, 0);
		Scene.Step(1);
		Assert.True(ball.over_l2t1);
		Assert.Equal(500, GameObject.FindGameObjectWithTag("gameover").transform.position.z);
		Assert.Equal(504, Camera.main.transform.position.x);
		Assert.Equal(new Vector3(-27580, 4, 0), ball.transform.position);
	}
}
