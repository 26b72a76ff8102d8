// Stand-in for the Unity engine: AudioSource, AudioListener, Renderer and Material.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour { }

	public class Renderer : Component
	{
		public Material sharedMaterial { get; set; }
	}

	public class Material : Object
	{
		public int renderQueue { get; set; } = 2000;
	}
}
