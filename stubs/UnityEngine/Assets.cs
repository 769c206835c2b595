// Stand-in for the Unity engine (4.x API): sound, camera, sprites, textures and particles hold their data
// only; nothing is heard or rendered.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool isPlaying { get; private set; }
		/// <summary>How many times Play was called, how many one-shots were played, and the last clip,
		/// for the host to read.</summary>
		public int plays, oneShots;
		public AudioClip lastOneShot;

		public void Play ()
		{
			isPlaying = true;
			plays++;
		}
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip)
		{
			oneShots++;
			lastOneShot = clip;
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}
}

namespace UnityEngine.UI
{
	// Named by the scripts' usings; nothing in it is called.
	static class Nothing
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	// Named by TapTC's usings; nothing in it is called.
	static class Nothing
	{
	}
}
