/*
 * Drives the example game through Example.Play with xUnit. Each constructor empties standard
 * input, so Example.Main loads level 0 and its read loop ends at once, leaving the tests to feed
 * lines themselves. Each line runs one frame, and the asserts check the report of the last frame
 * for the level, the object count or the visible text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	public GameTests() {
		// With no input, Main returns right after LoadLevel(0), which clears the scene, so each
		// test begins at the menu.
		System.Console.SetIn(System.IO.TextReader.Null);
		Example.Main();
	}

	/// <summary>
	/// Aggregate keeps only the last result, so Play("a", "b") returns the report of the frame for
	/// "b".
	/// </summary>
	static string Play(params string[] lines) => lines.Aggregate("", (_, line) => Example.Play(line));

	[Fact]
	public void MenuAndLevels() {
		Assert.StartsWith("level 3, 10 ", Play("StartLevelHard"));
		Assert.StartsWith("level 4, 510 ", Play("escape", "escape", "StartLevelEggs"));
		Assert.False(Application.hasQuit);
		Play("escape", "", "escape");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void CookingAndCredits() {
		Assert.EndsWith(": ", Play("StartLevel", "270", "mouse 0"));
		Assert.EndsWith(": Inventory: - Skillet - Eggs - Spatula", Play("0", "mouse 0", "90", "mouse 0", "180", "mouse 0"));
		Assert.EndsWith(": You win!", Play("270", "mouse 0"));
		Assert.StartsWith("level 2", Play("", "", "", "", "", "", "", ""));
		Assert.StartsWith("level 0", Play(""));
	}

	[Fact]
	public void Knocking() {
		Assert.EndsWith("Careful!", Play("StartLevel", "45", "mouse 0"));
		var chair = GameObject.FindWithTag("chair").GetComponent<Rigidbody>();
		Assert.True(chair.velocity.x > 0 && chair.useGravity && GameObject.FindWithTag("Player").GetComponents<AudioSource>()[1].isPlaying);
		Play("mouse 1", "mouse 1");
		Assert.True(chair.velocity.x < 0);
		Assert.EndsWith("Careful!", Play(""));
		Assert.EndsWith(": ", Play(""));
		Assert.Equal(1400, GameObject.FindWithTag("fan").transform.eulerAngles.y);
	}
}
