/*
 * Drives the game through Play.Do as typed commands would, then checks the stub engine's state:
 * loaded level, labels drawn in the last frame, time scale, animator values and which objects
 * still exist. The constructor reloads the menu, so every test starts at level 0, and most tests
 * enter the game with a click at 750,200.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scripts keep static state (score, Time). Each test starts at the menu.
public class GameTests {
	public GameTests() { Play.Begin(); }

	static void Do(params string[] lines) { foreach (var l in lines) Play.Do(l); }
	/// <summary>
	/// Captures console output, such as OpenURL and Debug.Log lines, written while the given
	/// commands run.
	/// </summary>
	static string Printed(params string[] lines) {
		var o = new StringWriter();
		Console.SetOut(o);
		Do(lines);
		return o.ToString();
	}
	static int[] Anim() {
		var a = Play.Find("cat").GetComponent<Animator>();
		return new[] { a.GetInteger("walk"), a.GetInteger("run"), a.GetInteger("jump") };
	}

	[Fact] public void MenuOpensStoreAndPlays() {
		Assert.Contains("OpenURL market://", Printed("click 750 300"));
		Assert.Equal(0, Application.loadedLevel);
		Do("click 750 200");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Play.Find("cat"));
	}

	[Fact] public void HudShowsScoreAndClock() {
		// wait 62.5 runs 625 frames of 0.1 s, and the clock is expected to read 1:2.
		Do("click 750 200", "touch candy1", "wait 62.5");
		Assert.Equal(new[] { "1", "Time", "1:2" }, GUI.labels);
		Do("click 20 50", "click 750 200", "wait 0.1");
		Assert.Equal("0", GUI.labels[0]);
	}

	[Fact] public void HudPausesMutesAndLeaves() {
		// After the pause at 2.5 s the timeScale is 0, so wait 60 adds no scaled time and the
		// clock stays at 0:2.
		Do("click 750 200", "wait 2.5", "click 100 50", "wait 60", "click 150 50");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("0:2", GUI.labels[2]);
		var audio = Play.Find("cat").GetComponent<AudioSource>();
		Assert.True(audio.mute);
		Do("click 150 50", "click 100 50");
		Assert.False(audio.mute);
		Assert.Equal(1, Time.timeScale);
		Do("click 100 50", "click 20 50");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact] public void CatWalksRunsAndJumps() {
		Do("click 750 200", "move -0.3", "wait 0.1");
		Assert.Equal(new[] { 1, 0, 0 }, Anim());
		Do("move 0.9", "jump", "wait 0.1", "land", "wait 0.3");
		Assert.Equal(new[] { 0, 1, 1 }, Anim());
		Do("wait 0.1");
		Assert.Equal(new[] { 0, 1, 0 }, Anim());
		Do("move 0", "wait 0.1");
		Assert.Equal(new[] { 0, 0, 0 }, Anim());
	}

	[Fact] public void CandyIsTakenByThePlayerOnly() {
		Do("click 750 200");
		int score = triggerdetect.score;
		// The cat's own collider leaves the candy in place; only the player's collider, sent by
		// touch, takes it.
		Play.Find("candy1").SendMessage("OnTriggerEnter", Play.Find("cat").AddComponent<Collider>());
		Assert.NotNull(Play.Find("candy1"));
		Do("touch candy1");
		Assert.Null(Play.Find("candy1"));
		Assert.Equal(score + 1, triggerdetect.score);
	}

	[Fact] public void OnlyButterfly2Disappears() {
		var log = Printed("click 750 200", "bump butterfly1", "bump butterfly2");
		Assert.Contains("collision with butterfly1", log);
		Assert.NotNull(Play.Find("butterfly1"));
		Assert.Null(Play.Find("butterfly2"));
	}

	[Fact] public void CameraFollowsThePlayer() {
		Do("click 750 200", "go 1 2 3", "wait 0.1");
		var p = Play.Find("Main Camera").transform.position;
		// With the player at 1,2,3, the camera is expected at 1,2.5,1 after one frame.
		Assert.Equal(new[] { 1, 2.5f, 1 }, new[] { p.x, p.y, p.z });
	}
}
