// The console example: does Unity's part for the game. It builds the scene, runs about fifty frames a second,
// hands each key pressed on the console to the next frame, and after each Return shows where everything is.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		BuildScene();
		Console.WriteLine("Return, a chant, Return: cast it. Up: the last chant. Escape: quit.");
		while (true) {
			if (Console.KeyAvailable) {
				// ReadKey(true) keeps the key off the console; the label shows the chant instead.
				Press(Console.ReadKey(true));
			} else {
				// No key makes a Repaint frame, which leaves the text field as it is.
				Engine.Frame(KeyCode.None, '\0');
			}
			// 20 ms matches Time.deltaTime of 0.02.
			Thread.Sleep(20);
		}
	}

	// The player at the origin; two cubes within 10 units of it, one beyond.
	public static GameObject BuildScene()
	{
		GameObject player = new GameObject("First Person Controller");
		player.AddComponent<Chanter>().form = Chanter.Form.Player;
		player.AddComponent<PlayerChantController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterMotor>();
		player.AddComponent<Collider>();
		AddCube("Near Cube", new Vector3(0, 0, 4));
		AddCube("Middle Cube", new Vector3(-7, 0, 0));
		AddCube("Far Cube", new Vector3(20, 0, 0));
		return player;
	}

	static void AddCube(string name, Vector3 position)
	{
		GameObject cube = new GameObject(name);
		cube.transform.position = position;
		cube.AddComponent<Chanter>().form = Chanter.Form.Cube;
		cube.AddComponent<Rigidbody>();
		cube.AddComponent<Collider>();
	}

	public static void Press(ConsoleKeyInfo key)
	{
		KeyCode code = KeyCode.None;
		char character = key.KeyChar;
		switch (key.Key) {
			case ConsoleKey.Enter: code = KeyCode.Return; character = '\n'; break;
			case ConsoleKey.UpArrow: code = KeyCode.UpArrow; break;
			case ConsoleKey.Backspace: code = KeyCode.Backspace; break;
			case ConsoleKey.Escape: code = KeyCode.Escape; break;
		}
		// The frame runs first, so the positions printed below include this Return's chant.
		Engine.Frame(code, character);

		if (code == KeyCode.Return) {
			foreach (GameObject gameObject in Engine.scene) {
				Rigidbody body = gameObject.GetComponent<Rigidbody>();
				// The player has no Rigidbody and shows zero.
				Vector3 angularVelocity = body != null ? body.angularVelocity : Vector3.zero;
				Console.WriteLine(gameObject.name + ": position " + gameObject.transform.position + ", velocity " + Velocity(gameObject) + ", angular velocity " + angularVelocity);
			}
		}
	}

	// A cube's Rigidbody velocity, or the player's motor's.
	public static Vector3 Velocity(GameObject gameObject)
	{
		Rigidbody body = gameObject.GetComponent<Rigidbody>();
		// Throws when an object has neither component; each object BuildScene makes has one.
		return body != null ? body.velocity : gameObject.GetComponent<CharacterMotor>().velocity;
	}
}
