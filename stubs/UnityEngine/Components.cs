// Stand-in for the Unity engine (not Unity's code): audio, camera, rendering, animation and
// physics components. They hold their state; nothing is drawn. What a person would hear prints.
using System.Globalization;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		/// <summary>
		/// Holds no samples; channels, _3D and stream are ignored, and only the length is kept.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		bool playing;
		float startedAt;

		// A clip that does not loop ends after its length.
		public bool isPlaying
		{
			get { return playing && (loop || clip == null || Time.time - startedAt < clip.length); }
		}

		public void Play() { PlayDelayed(0f); }

		public void PlayDelayed(float delay)
		{
			playing = true;
			startedAt = Time.time + delay;
			if (AudioListener.pause) return;
			Engine.Print("sound: " + name + (delay > 0 ? string.Format(CultureInfo.InvariantCulture, " (after {0:F2} s)", delay) : ""));
		}

		public void Stop() { playing = false; }
	}

	public sealed class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public enum DepthTextureMode { None = 0, Depth = 1 }

	public enum TransparencySortMode { Default = 0, Perspective = 1, Orthographic = 2 }

	public sealed class Camera : Behaviour
	{
		public DepthTextureMode depthTextureMode;
		public TransparencySortMode transparencySortMode;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class TrailRenderer : Renderer { }

	public sealed class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class Texture : Object { }

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public sealed class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		/// <summary>
		/// The argument only becomes the name; Unity's Material(string) reads it as shader source.
		/// </summary>
		public Material(string contents) { name = contents; }
	}

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public sealed class Animation : Behaviour
	{
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		/// <summary>
		/// Always returns true and plays nothing; Unity returns false when there is no clip to
		/// play.
		/// </summary>
		public bool Play(string animation, PlayMode mode) { return true; }

		public void Stop(string name) { }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class Collider : Component
	{
		internal static int lastId;
		internal int id;

		/// <summary>The stand-in's contact shape: a circle of this radius on the ground plane.</summary>
		public float radius = 0.5f;

		Rigidbody body;
		int bodyVersion = -1;

		public Rigidbody attachedRigidbody
		{
			get
			{
				if (bodyVersion == Engine.hierarchyVersion) return body;
				body = null;
				bodyVersion = Engine.hierarchyVersion;
				for (Transform t = transform; (object)t != null && (object)body == null; t = t.parent)
					body = t.gameObject.rigidbody;
				return body;
			}
		}
	}

	public sealed class SphereCollider : Collider { }
}
