// Stand-in for Unity's built-in components: physics, animation, sound and the camera, as plain as the scripts allow.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// moves its object by velocity each frame; no gravity
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;

		public void Sleep() { velocity = Vector3.zero; }
	}

	// a sphere around the object's position, seen along the camera's z: overlaps are tested in x and y
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			float r = radius + other.radius;
			return d.x * d.x + d.y * d.y < r * r;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public enum WrapMode { Default, Once, Loop }

	public enum AnimationBlendMode { Blend, Additive }

	// made on first use of its name, 1 s long
	public class AnimationState
	{
		public float time, speed = 1, length = 1;
		public int layer;
		public WrapMode wrapMode;
		public AnimationBlendMode blendMode;
		internal bool enabled;
	}

	public class Animation : Component
	{
		public WrapMode wrapMode;
		public bool playAutomatically = true;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }

		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }

		// plays one state: the others of its layer stop
		public bool Play(string name)
		{
			AnimationState s = this[name];
			foreach (AnimationState other in states.Values) if (other.layer == s.layer) other.enabled = false;
			s.enabled = true;
			s.time = 0;
			return true;
		}

		// as Play, but a state already playing goes on from where it is
		public void CrossFade(string name)
		{
			AnimationState s = this[name];
			float time = s.enabled ? s.time : 0;
			Play(name);
			s.time = time;
		}

		// adds one state to those playing
		public void Blend(string name, float targetWeight, float fadeLength)
		{
			AnimationState s = this[name];
			if (!s.enabled) s.time = 0;
			s.enabled = true;
		}

		public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }

		// a state that does not loop stops once it ran its length
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values.Where(s => s.enabled))
			{
				s.time += deltaTime * s.speed;
				if (s.time >= s.length && (s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode) != WrapMode.Loop) s.enabled = false;
			}
		}
	}

	public class AudioClip : Object { }

	// no sound device here: nothing is heard
	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip) { }
	}

	// orthographic, looking along +z: half height orthographicSize, the screen's aspect
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main { get { return Engine.Scene().Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => (object)c != null); } }

		// starts at the point under the screen position (pixels from the bottom-left)
		public Ray ScreenPointToRay(Vector3 position)
		{
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 p = transform.position + new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * orthographicSize, 0);
			return new Ray(p, new Vector3(0, 0, 1));
		}
	}
}
