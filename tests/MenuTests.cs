/*
 * Drives the menu and level button scripts by sending mouse messages to their objects and stepping
 * the scene frame by frame. It then checks the console log and the positions of the objects wired
 * into each script. Each test builds its objects on the fresh scene that SceneTest loads, and sets
 * the scripts' public fields by hand. Frame counts rely on the fixed frame time set there.
 */
using UnityEngine;
using Xunit;

// The menu and the level scenes' buttons: menu buttons, play, help, hints, close and the select window.
public class MenuTests : SceneTest
{
	[Fact]
	public void MenuButtonsLogTheirPress()
	{
		GameObject menu = new GameObject("menu");
		menu.AddComponent<start>();
		menu.AddComponent<settings>();
		menu.AddComponent<about>();
		menu.AddComponent<instrutions>();
		menu.AddComponent<resume>();

		// SendMessage reaches every script on the object, so one message drives all five, and the
		// expected lines follow the order the scripts were added.
		menu.SendMessage("OnMouseDown");

		// TrimEnd drops the final newline, so Split gives exactly the five lines with no empty
		// last entry.
		Assert.Equal(new[] { "Start Game is pressed!", "Settings is pressed!", "About is pressed!", "Instructions is pressed!", "Resume Game is pressed!" }, Log.TrimEnd().Split('\n'));
	}

	[Fact]
	public void PlayButtonStartsTheGameFiftyFramesAfterTheClick()
	{
		oyna play = new GameObject("oyna").AddComponent<oyna>();
		play.button = new GameObject("button").transform;
		play.buton = new GameObject("buton");
		play.text = new GameObject("text");

		play.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(50, play.button.position.z);
		// Stepping 49 frames and then one more pins the change to exactly the fiftieth frame after
		// the click.
		Scene.Step(49);
		Assert.Equal(0, play.text.transform.position.z);
		Assert.DoesNotContain("Oyun basladi", Log);

		Scene.Step(1);
		Assert.Contains("Oyun basladi", Log);
		Assert.Equal(1000, play.text.transform.position.z);
		Assert.Equal(1000, play.buton.transform.position.z);
	}

	[Fact]
	public void HelpButtonOpensItsWindowAtFrameSeventy()
	{
		yardim help = new GameObject("yardim").AddComponent<yardim>();
		help.button = new GameObject("button").transform;
		help.window = new GameObject("window").transform;

		help.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(50, help.button.position.z);
		// Likewise 69 frames and then one pin the window's move to frame seventy.
		Scene.Step(69);
		Assert.Equal(0, help.window.position.z);
		Scene.Step(1);
		Assert.Equal(500, help.window.position.z);
	}

	[Fact]
	public void HintsShowTheirPanelAndTipThenHideThePanel()
	{
		ipucu2 hint2 = new GameObject("ipucu2").AddComponent<ipucu2>();
		hint2.second = Art("second2");
		ipucu3 hint3 = new GameObject("ipucu3").AddComponent<ipucu3>();
		hint3.second = Art("second3");
		ipucu4 hint4 = new GameObject("ipucu4").AddComponent<ipucu4>();
		hint4.second = Art("second4");
		hint4.ipucu = Body("panel4");
		Component[] hints = { hint2, hint3, hint4 };
		// The first two panels get only their tags, while the third is set through hint4's ipucu
		// field.
		GameObject[] panels = { Body("panel2", tag: "ipucu2"), Body("panel3", tag: "ipucu3"), hint4.ipucu };
		GameObject[] tips = { Body("tip2", tag: "tip2"), Body("tip3", tag: "tip3"), Body("tip4", tag: "tip4") };
		Texture[] seconds = { hint2.second, hint3.second, hint4.second };

		for (int i = 0; i < hints.Length; i++) {
			// The step before the click checks that no tip art is shown yet. The step after it
			// lets the hint set its art and move its panel. The second click hides the panel with
			// no step.
			Scene.Step(1);
			Assert.Null(tips[i].renderer.material.mainTexture);
			hints[i].gameObject.SendMessage("OnMouseDown");
			Scene.Step(1);
			Assert.Equal(500, panels[i].transform.position.z);
			Assert.Same(seconds[i], tips[i].renderer.material.mainTexture);
			hints[i].gameObject.SendMessage("OnMouseDown");
			Assert.Equal(-1000, panels[i].transform.position.z);
		}
	}

	[Fact]
	public void CloseButtonBringsTheCameraToHeightZero()
	{
		GameObject camera = MainCamera();
		camera.transform.position = new Vector3(10, 20, 30);

		new GameObject("cross").AddComponent<cross>().gameObject.SendMessage("OnMouseDown");

		Assert.Equal(new Vector3(10, 0, 30), camera.transform.position);
	}

	[Fact]
	public void SelectWindowBringsTheObjectsForwardAndBack()
	{
		button1 select = new GameObject("button1").AddComponent<button1>();
		select.window = new GameObject("window").transform;
		for (int i = 1; i <= 13; i++) {
			// Fields obj1 to obj13 are set by name through reflection, so renaming one breaks this
			// loop.
			typeof(button1).GetField("obj" + i).SetValue(select, new GameObject("obj" + i).transform);
		}
		// The second press leaves obj1 at -151, which is 250 - 401. It also keeps obj3, set at y
		// -30, at 401.
		select.obj1.position = new Vector3(0, 0, 250);
		select.obj3.position = new Vector3(0, -30, 0);

		select.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(400, select.window.position.z);
		Assert.Equal(250, select.obj1.position.z);
		Assert.Equal(401, select.obj2.position.z);
		Assert.Equal(401, select.obj13.position.z);

		select.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(0, select.window.position.z);
		Assert.Equal(-151, select.obj1.position.z);
		Assert.Equal(0, select.obj2.position.z);
		Assert.Equal(401, select.obj3.position.z);
		Assert.Equal(0, select.obj13.position.z);
	}
}
