// Stand-ins for Unity's audio, renderers, materials, text and particles: plain data, so what was played or set can be
// read back. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture2D : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
	}

	public class AudioSource : Behaviour
	{
		// Kept within 0 (silent) and 1, as Unity keeps it.
		float level = 1;
		public float volume { get { return level; } set { level = Mathf.Clamp(value, 0, 1); } }
		public bool ignoreListenerPause;
		public bool isPlaying { get; private set; }
		// Every clip played, in order (Play records null for the source's own clip).
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void Play() { isPlaying = true; played.Add(null); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
