// Stand-in for Unity's sound, animation and renderer components; each clip started is recorded for the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			if (clip != null)
				Engine.sounds.Add(clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> mStates;

		// The clip playing, or null.
		public string playing { get; private set; }

		// A state is made on first use.
		public AnimationState this[string name]
		{
			get
			{
				if (mStates == null)
					mStates = new Dictionary<string, AnimationState>();
				if (!mStates.ContainsKey(name))
					mStates[name] = new AnimationState();
				return mStates[name];
			}
		}

		public void Play(string name) { playing = name; }

		public void Stop(string name)
		{
			if (playing == name)
				playing = null;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object { }
}
