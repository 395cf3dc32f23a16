// Engine stand-in: audio, legacy Animation (clips sampled onto fields), renderers, cameras, lights, GUI elements and render/quality settings,
// each keeping the values set on it; the clips played are logged.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
		public AudioClip() { }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, playOnAwake = true;
		float playingUntil = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time < playingUntil; } }

		// Play On Awake plays each time the object becomes active.
		internal override void Wake() { if (playOnAwake && clip) Play(); awoken = true; }

		void Start(AudioClip c)
		{
			Debug.Log("play " + (c ? c.name : "(no clip)") + " on " + name);
			float end = loop && c == clip ? float.PositiveInfinity : Time.time + (c ? c.length : 0f);
			playingUntil = Math.Max(isPlaying ? playingUntil : float.NegativeInfinity, end);
		}

		public void Play() { playingUntil = float.NegativeInfinity; Start(clip); }
		public void PlayOneShot(AudioClip c) { Start(c); }
		/// <summary>
		/// volumeScale is ignored here, whereas Unity scales the one-shot's volume by it.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale) { Start(c); }
		/// <summary>
		/// Only logs the clip and position; Unity instead plays the clip from a temporary object it
		/// creates there.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { Debug.Log("play " + (c ? c.name : "(no clip)") + " at " + position); }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public string name;
		public float length = 1f, speed = 1f, time;
		public WrapMode wrapMode;
		internal float startedAt;
		internal bool playing;
		internal AnimationClip clip;

		public bool isPlaying
		{
			get
			{
				if (!playing) return false;
				if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever) return true;
				return speed == 0f || Time.time - startedAt < length / Math.Abs(speed);
			}
		}
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	// A curve through its keys: straight between two keys, held after a key whose out tangent is infinite (a step).
	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		/// <summary>
		/// A curve with no keys throws here, where Unity's Evaluate gives 0.
		/// </summary>
		public float Evaluate(float time)
		{
			int i = Array.FindIndex(keys, k => k.time > time);
			if (i < 0) return keys[keys.Length - 1].value;
			if (i == 0 || float.IsInfinity(keys[i - 1].outTangent)) return keys[Math.Max(i - 1, 0)].value;
			Keyframe a = keys[i - 1], b = keys[i];
			return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
		}
	}

	// A clip's curves write a field of a component on the animated object (or the child at the relative path);
	// a bool field takes value != 0. The clip lasts until its last key.
	public class AnimationClip : Object
	{
		readonly List<(string path, Type type, string property, AnimationCurve curve)> curves = new List<(string, Type, string, AnimationCurve)>();
		public float length { get; private set; }

		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves.Add((relativePath, type, propertyName, curve));
			length = Math.Max(length, curve.keys[curve.keys.Length - 1].time);
		}

		internal void Sample(Transform root, float time)
		{
			foreach (var c in curves)
			{
				Component target = (c.path == "" ? root : root.Find(c.path))?.GetComponent(c.type);
				System.Reflection.FieldInfo f = c.type.GetField(c.property);
				float v = c.curve.Evaluate(time);
				if (target) f.SetValue(target, f.FieldType == typeof(bool) ? (object)(v != 0f) : v);
			}
		}
	}

	// Legacy animation: a state plays for its length (1 s unless set), for ever when it loops. The default clip plays
	// when the object comes on (playAutomatically); a playing state's clip is sampled each frame, once more at its end.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;

		internal override void Wake()
		{
			if (playAutomatically && clip) { this[clip.name].clip = clip; this[clip.name].length = clip.length; Play(clip.name); }
			awoken = true;
		}

		internal void Sample()
		{
			foreach (AnimationState s in states.Where(s => s.playing && s.clip))
			{
				float t = (Time.time - s.startedAt) * s.speed;
				if (s.wrapMode == WrapMode.Loop) t %= s.length;
				else if (t >= s.length) { t = s.length; s.playing = false; }
				s.clip.Sample(transform, t);
			}
		}

		internal sealed class States : List<AnimationState>, ICloneable
		{
			public object Clone()
			{
				var copy = new States();
				foreach (AnimationState s in this) copy.Add(new AnimationState { name = s.name, length = s.length, speed = s.speed, wrapMode = s.wrapMode, clip = s.clip });
				return copy;
			}
		}

		internal States states = new States();
		WrapMode wrap;

		public WrapMode wrapMode
		{
			get { return wrap; }
			set { wrap = value; foreach (AnimationState s in states) s.wrapMode = value; }
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.FirstOrDefault(x => x.name == name);
				if (s == null) states.Add(s = new AnimationState { name = name, wrapMode = wrap });
				return s;
			}
		}

		public bool isPlaying { get { return states.Any(s => s.isPlaying); } }
		public bool IsPlaying(string name) { return this[name].isPlaying; }

		public bool Play() { return Play(states.Count > 0 ? states[0].name : "default"); }

		public bool Play(string name)
		{
			foreach (AnimationState s in states) s.playing = false;
			return Start(name);
		}

		public void CrossFade(string name) { Play(name); }
		/// <summary>
		/// Switches at once with fadeLength ignored; Unity fades the other states out over
		/// fadeLength seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void Blend(string name) { Blend(name, 1f, 0.3f); }
		/// <summary>
		/// Only whether targetWeight is above 0 counts, and fadeLength is ignored; Unity moves the
		/// state's weight toward targetWeight over fadeLength.
		/// </summary>
		public void Blend(string name, float targetWeight, float fadeLength) { if (targetWeight > 0f) Start(name); else this[name].playing = false; }

		bool Start(string name)
		{
			AnimationState s = this[name];
			s.playing = true;
			s.startedAt = Time.time;
			// time stays at 0 while the state plays, unlike Unity, where it advances with
			// playback.
			s.time = 0f;
			return true;
		}

		public void Stop(string name) { this[name].playing = false; }
	}

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class MovieTexture : Texture
	{
		public bool loop, isPlaying;
		public void Play() { isPlaying = true; Debug.Log("play movie " + name); }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		Material mat;
		/// <summary>
		/// The first read makes a new white material named after the renderer; Unity instead
		/// returns a copy of the shared material.
		/// </summary>
		public Material material { get { return mat ?? (mat = new Material { name = name }); } set { mat = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		// A perspective camera looking down its forward axis, the screen's origin at the bottom left.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((position.x / Screen.width * 2f - 1f) * tan * aspect, (position.y / Screen.height * 2f - 1f) * tan, 1f);
			// The ray starts at the camera's position, whereas Unity's starts on the near clip
			// plane.
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Light : Behaviour
	{
		public float range = 10f;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}
}
