/*
 * Lets the player type a chant and cast it through the Chanter on the same object. Return turns
 * typing on in Update. While typing, OnGUI captures keys in a hidden text field and shows them in
 * a label. A newline ends typing, saves the text for Up-arrow recall, casts it and queues one
 * sound per word. Update plays the queued clips in turn whenever the AudioSource is idle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(Chanter))]
public class PlayerChantController : MonoBehaviour
{
	bool typing = false;

	public string song = string.Empty;
	public GUIStyle style;

	string lastSong;
	Queue<AudioClip> audioQueue = new Queue<AudioClip>();

	void Start()
	{
		Screen.lockCursor = true;
	}

	Chanter GetChanter()
	{
		return GetComponent<Chanter>();
	}

	void Update() {
		if (Input.GetKeyDown (KeyCode.Return)) 
		{
			if (typing) 
			{
				typing = false;
				Sing(song);
			} else 
			{
				song = string.Empty;
				typing = true;
				GUI.FocusControl ("song edit");
			}
		}

		if (!audio.isPlaying) {
			try {
				// Dequeue throws on an empty queue, and the catch turns that into doing nothing.
				AudioClip clip = audioQueue.Dequeue();
				audio.clip = clip;
				audio.Play();
			} catch {
				// Do nothing
			}
		}

		if (Input.GetMouseButtonDown(0)) {
			Screen.lockCursor = true;
		}

		if (Input.GetKey("escape")) {
			Application.Quit();
		}
	}

	void Sing(string song)
	{
		MagicParser.Chant(song, GetChanter());
	}

	void OnGUI() {
		if (typing) 
		{
			if(Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.UpArrow) {
				song = lastSong;
			}
				
			// The zero-size rect at negative coordinates keeps the field off screen, while focus
			// still sends typed keys to it.
			Rect textFieldRect = new Rect(-10f, -10f, 0, 0);
			GUI.SetNextControlName("song edit");
			song = GUI.TextField(textFieldRect, song);
			GUI.FocusControl("song edit");


			Rect songRect = new Rect(0f, (Screen.height / 3), Screen.width, 20f); 
			GUI.Label(songRect, song, style);

			if (Event.current.type == EventType.KeyDown && Event.current.character == '\n')
			{
				typing = false;
				// Clears all input for a frame, so the Enter press is not read again by Update's
				// GetKeyDown.
				Input.ResetInputAxes();
				lastSong = song;
				Sing(song);
				QueueChant(song);
			}
		}

	}

	void QueueChant(string chant) 
	{
		string[] words = chant.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
		foreach (string word in words) {
			PlayWordSound(word);
		}
	}

	void PlayWordSound(string word)
	{
		string location = "Assets/Sounds/" + word + ".mp3";
		Debug.Log(location);
		// The cast yields null when no matching clip is found, and that null is still queued.
		AudioClip clip = Resources.LoadAssetAtPath(location, typeof(AudioClip)) as AudioClip;
		audioQueue.Enqueue(clip);
	}
}
