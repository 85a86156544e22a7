// Stand-in for the Unity engine's audio, animation, navigation and Android bridge (UnityEngine): each sound, animation and Android call is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>Each play prints "[sound] clip"; it counts as playing for the clip's length.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float volume = 1f;
		public float minDistance;
		public float maxDistance;
		public AudioRolloffMode rolloffMode;

		private double end;

		public bool isPlaying => Engine.realNow < this.end;

		public void Play()
		{
			this.PlayOneShot(this.clip);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			if (clip != null)
			{
				Console.WriteLine("[sound] " + clip.name);
				this.end = Engine.realNow + clip.length;
			}
		}
	}

	public class AnimationClip : Object
	{
		public readonly float length;

		public AnimationClip(float length)
		{
			this.length = length;
		}
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public float speed = 1f;
		public WrapMode wrapMode;
		internal string name;
	}

	/// <summary>One state plays at a time, for its clip's length over its speed, or on and on when it loops; each play prints "[anim] object state".</summary>
	public class Animation : Component
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		private AnimationState current;

		private double end;

		public AnimationState this[string name] => this.states.TryGetValue(name, out AnimationState s) ? s : null;

		public bool isPlaying => this.current != null && (this.current.wrapMode == WrapMode.Loop || Engine.now < this.end);

		public void AddClip(AnimationClip clip, string name)
		{
			this.states[name] = new AnimationState { clip = clip, name = name };
		}

		public bool Play(string name)
		{
			if (!this.states.TryGetValue(name, out this.current))
			{
				return false;
			}
			Console.WriteLine("[anim] " + this.name + " " + name);
			this.end = Engine.now + this.current.clip.length / this.current.speed;
			return true;
		}

		public void CrossFade(string name)
		{
			this.Play(name);
		}

		public void Stop()
		{
			this.current = null;
		}

		public bool IsPlaying(string name)
		{
			return this.isPlaying && this.current.name == name;
		}
	}

	/// <summary>Moves its object straight toward the destination each frame unless stopped.</summary>
	public class NavMeshAgent : Component
	{
		public float speed = 3.5f;

		private Vector3 target;

		private bool stopped = true;

		public Vector3 destination => this.target;

		public bool SetDestination(Vector3 target)
		{
			this.target = target;
			this.stopped = false;
			return true;
		}

		public void Stop()
		{
			this.stopped = true;
		}

		private void Update()
		{
			Vector3 way = this.target - this.transform.position;
			float step = this.speed * Time.deltaTime;
			if (!this.stopped)
			{
				this.transform.position = way.magnitude <= step ? this.target : this.transform.position + way.normalized * step;
			}
		}
	}

	/// <summary>Prints "[android] class.method" for each static call.</summary>
	public class AndroidJavaObject
	{
		private readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Console.WriteLine("[android] " + this.className + "." + methodName);
		}

		/// <summary>No Java reference is held here, so there is nothing to release.</summary>
		public void Dispose()
		{
		}
	}
}
