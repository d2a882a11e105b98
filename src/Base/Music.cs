using UnityEngine;

namespace BraraVan.Base
{
	public static class Music
	{
		/// <summary>
		/// A scene load drops the music; the scene's start plays it again.
		/// </summary>
		public static void Play(AudioClip clip, float volume, float pitch)
		{
			var source = new GameObject("Music").AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.pitch = pitch;
			source.loop = true;
			source.Play();
		}
	}
}
