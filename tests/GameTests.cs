/*
 * Checks the game end to end in the example's scene, rebuilt for each test. Chants are cast either
 * straight through MagicParser.Chant followed by one frame, or as keystrokes through
 * Program.Press, and the tests then read velocities back. Moved names, in scene order, each object
 * whose linear velocity is not exactly zero, so one assertion shows both what was hit and what was
 * not. Tree turns a parsed token into text for comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tokens;
using UnityEngine;
using Xunit;

// Each test starts from an empty scene with the example's chanters in it: the player at the origin,
// Near Cube at (0, 0, 4), Middle Cube at (-7, 0, 0), Far Cube at (20, 0, 0).
public class GameTests
{
	GameObject player;

	public GameTests()
	{
		// Engine.scene is static and each new GameObject adds itself to it, so without clearing,
		// the objects of earlier tests would still be found and moved.
		Engine.scene.Clear();
		player = Program.BuildScene();
	}

	// Chants as the player does, then runs one frame, so that the player's motor takes its impulse.
	void Chant(string song, GameObject chanter)
	{
		MagicParser.Chant(song, chanter.GetComponent<Chanter>());
		Engine.Frame(KeyCode.None, '\0');
	}

	static GameObject Find(string name)
	{
		return Engine.scene.Find(o => o.name == name);
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", got " + actual);
	}

	static string Moved()
	{
		return string.Join(", ", Engine.scene.Where(o => Program.Velocity(o) != Vector3.zero).Select(o => o.name));
	}

	static string Tree(Token token)
	{
		// Recurses into the arguments and adds parentheses only when there are some, giving
		// strings such as "action hup(chanters ema)".
		string arguments = string.Join(", ", token.arguments.Select(Tree));
		return token.type + " " + token.name + (arguments.Length > 0 ? "(" + arguments + ")" : "");
	}

	static void Type(params object[] keys)
	{
		foreach (object key in keys) {
			if (key is ConsoleKey) {
				// A named key is sent with '\0' as its character, and each character of a string
				// is sent with key 0, so Press maps only the first kind to a KeyCode.
				Program.Press(new ConsoleKeyInfo('\0', (ConsoleKey)key, false, false, false));
			} else {
				foreach (char c in (string)key) {
					Program.Press(new ConsoleKeyInfo(c, 0, false, false, false));
				}
			}
		}
	}

	[Fact]
	public void ParsingBuildsTheTreeAndRefusesBadChants()
	{
		Assert.Equal("action pof(chanters oderim, direction sio(chanters umolitet(chanters kloka)))", Tree(MagicParser.ParseSong("pof oderim sio umolitet kloka")));
		Assert.Equal("action hup(chanters ema)", Tree(MagicParser.ParseSong(" hup  ema ")));
		// A missing required argument fails with a plain Exception, while an unknown word fails
		// with KeyNotFoundException.
		Exception missing = Assert.Throws<Exception>(() => MagicParser.Chant("pof ois ema", player.GetComponent<Chanter>()));
		Assert.Equal("Required argument not found: chanters", missing.Message);
		Assert.Throws<KeyNotFoundException>(() => MagicParser.Chant("pof blorp", player.GetComponent<Chanter>()));
	}

	[Fact]
	public void PofPushesAwayAtSpeed15()
	{
		Chant("pof kloka sio ema", player);
		// Each push points from the player at the origin to the cube and has a length of 15: (0,
		// 0, 4) gives (0, 0, 15) and (-7, 0, 0) gives (-15, 0, 0), while Far Cube, 20 units away,
		// stays still.
		AssertNear(new Vector3(0, 0, 15), Program.Velocity(Find("Near Cube")));
		AssertNear(new Vector3(-15, 0, 0), Program.Velocity(Find("Middle Cube")));
		Assert.Equal("Near Cube, Middle Cube", Moved());
	}

	[Fact]
	public void VorbTurnsBodiesTowardsTheDirection()
	{
		Chant("vorb molitet ois rhohaei", player);
		AssertNear(new Vector3(0, 2, 0), Find("Near Cube").GetComponent<Rigidbody>().angularVelocity);
		// Moved reads only linear velocity, so a body that is only turning does not count as
		// moved.
		Assert.Equal("", Moved());
	}

	[Theory]
	[InlineData("ema", "First Person Controller")]
	[InlineData("molit", "Near Cube, Middle Cube")]
	[InlineData("molitet", "Near Cube")]
	[InlineData("umolitet", "Middle Cube")]
	[InlineData("kloka", "Near Cube, Middle Cube")]
	[InlineData("oderim", "First Person Controller")]
	[InlineData("molitet kloka", "Near Cube")]
	public void HupLiftsItsTargets(string target, string lifted)
	{
		Chant("hup " + target, player);
		Assert.Equal(lifted, Moved());
		foreach (string name in lifted.Split(", ")) {
			AssertNear(new Vector3(0, 15, 0), Program.Velocity(Find(name)));
		}
	}

	[Fact]
	public void DirectionsPointTowardsAndApproximately()
	{
		Chant("pof molitet ois ema", player);
		// Near Cube at (0, 0, 4) is pushed towards the player at the origin, so along -z.
		AssertNear(new Vector3(0, 0, -15), Program.Velocity(Find("Near Cube")));

		// Roughly towards me: scattered to either side of (15, 0, 0).
		Rigidbody middle = Find("Middle Cube").GetComponent<Rigidbody>();
		List<Vector3> pushes = new List<Vector3>();
		for (int i = 0; i < 20; i++) {
			// Reset before each cast so that each recorded velocity comes from a single push, not
			// a sum.
			middle.velocity = Vector3.zero;
			Chant("pof umolitet aua ois ema", player);
			pushes.Add(middle.velocity);
		}
		// A length of 15 with x above 10 keeps each push within about 48 degrees of +x, since the
		// cosine of 48 degrees is about 10/15.
		Assert.All(pushes, v => Assert.True(Math.Abs(v.magnitude - 15) < 0.01f && v.x > 10, v.ToString()));
		Assert.Contains(pushes, v => v.y < 0);
		Assert.Contains(pushes, v => v.z < 0);
	}

	// The player is turned: x to (0, 0, -1), y to (1, 0, 0), z to (0, -1, 0).
	[Theory]
	[InlineData("haei", 0, 15, 0)]
	[InlineData("rhohaei", 15, 0, 0)]
	[InlineData("mormhaei", 0, 0, 15)]
	[InlineData("morm", 0, 0, -15)]
	[InlineData("hegi", 15, 0, 0)]
	[InlineData("gorg", 0, -15, 0)]
	public void PlacesAreGlobalOrTurnWithTheChanter(string place, float x, float y, float z)
	{
		player.transform.rotation = Quaternion.Euler(90, 90, 0);
		Chant("pof ema ois " + place, player);
		// Each expected value is 15 along either a fixed world axis or one of the player's turned
		// axes listed above.
		AssertNear(new Vector3(x, y, z), Program.Velocity(player));
	}

	[Fact]
	public void PuntedPlayerMovesThroughItsMotor()
	{
		Chant("hup ema", player);
		// The frame run by Chant moves the player 15 × 0.02 = 0.3 up, and this second frame adds
		// another 0.3, giving 0.6.
		Engine.Frame(KeyCode.None, '\0');
		AssertNear(new Vector3(0, 0.6f, 0), player.transform.position);
	}

	[Fact]
	public void KeysCastAChantAndUpBringsItBack()
	{
		Type(ConsoleKey.Enter, "hup molit", ConsoleKey.Enter);
		Assert.Equal("Near Cube, Middle Cube", Moved());
		Type(ConsoleKey.Enter, ConsoleKey.UpArrow, ConsoleKey.Enter);
		// Casting the recalled chant again adds a second upward impulse of 15 to Middle Cube,
		// giving 30.
		AssertNear(new Vector3(0, 30, 0), Program.Velocity(Find("Middle Cube")));
	}

	[Fact]
	public void CastWordsAreSpokenInTurn()
	{
		Type(ConsoleKey.Enter, "hup ema", ConsoleKey.Enter);
		// The first word becomes the clip as the chant is cast, and the next word one frame later.
		Assert.Equal("hup", player.GetComponent<AudioSource>().clip.name);
		Engine.Frame(KeyCode.None, '\0');
		Assert.Equal("ema", player.GetComponent<AudioSource>().clip.name);

		// Doubled and trailing spaces give the same two words, with no empty word in between.
		Type(ConsoleKey.Enter, "hup  ema ", ConsoleKey.Enter);
		Assert.Equal("hup", player.GetComponent<AudioSource>().clip.name);
		Engine.Frame(KeyCode.None, '\0');
		Assert.Equal("ema", player.GetComponent<AudioSource>().clip.name);
	}
}
