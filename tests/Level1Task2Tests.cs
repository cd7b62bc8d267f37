using UnityEngine;
using Xunit;

// Level 1's second task: the walker, the floating objects, the water and the sliding platform, and character21.
public class Level1Task2Tests : SceneTest
{
	static character21 Character21(int countDownSeconds)
	{
		character21 character = Body("character21", 0, -137).AddComponent<character21>();
		character.countDownSeconds = countDownSeconds;
		character.walkingRight1 = Art("walkingRight1");
		character.walkingRight2 = Art("walkingRight2");
		character.walkingRight3 = Art("walkingRight3");
		character.walkingLeft1 = Art("walkingLeft1");
		character.walkingLeft2 = Art("walkingLeft2");
		character.walkingLeft3 = Art("walkingLeft3");
		character.gameObject.SendMessage("Awake");
		return character;
	}

	[Fact]
	public void Character21ShowsItsTimerAndWalksAndJumps()
	{
		character21 character = Character21(120);
		Scene.Step(50);
		character.gameObject.SendMessage("OnGUI");
		Assert.Contains("-01:-59", Log);

		Hold("right", 6);
		Assert.Equal(-256 * 0.02f * 6, character.transform.position.x, 3);
		Assert.Same(character.walkingRight2, Shown(character));
		Scene.Step(1);
		Assert.Same(character.walkingRight1, Shown(character));

		Hold("left", 6);
		Assert.Equal(0, character.transform.position.x, 3);
		Assert.Same(character.walkingLeft1, Shown(character));

		Input.Press("up");
		Scene.Step(1);
		Assert.Equal(new Vector3(0, 270, 0), character.rigidbody.velocity);
		Assert.True(character.on_air);
		character.rigidbody.velocity = new Vector3(0, 0, 0);
		Scene.Step(1);
		Assert.Equal(new Vector3(0, 0, 0), character.rigidbody.velocity);
		Input.Release("up");

		Hold("right", 1);
		Assert.Equal(-256 * 0.02f * 0.5f, character.transform.position.x, 3);
		Assert.Same(character.walkingRight3, Shown(character));

		character.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(character.on_air);
	}

	[Fact]
	public void Character21PrintsTheLastMinuteAndTheEndOfTime()
	{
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
}
