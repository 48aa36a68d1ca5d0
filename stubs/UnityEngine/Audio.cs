// Stands in for Unity's engine (UnityEngine), which can't be had here: assets load from files under the current folder, and a clip plays as its name on the console.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object LoadAssetAtPath(string assetPath, Type type)
		{
			if (!File.Exists(assetPath)) {
				return null;
			}
			// An empty asset; the file is never read.
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = Path.GetFileNameWithoutExtension(assetPath);
			return asset;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		// A clip ends as soon as it is played.
		public bool isPlaying { get { return false; } }

		public void Play()
		{
			if (clip != null) {
				Debug.Log("(plays " + clip.name + ")");
			}
		}
	}
}
