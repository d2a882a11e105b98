/*
 * Plays the AudioSource on the same object, looking it up on each call.
 */
using UnityEngine;

namespace BraraVan.Base
{
	public class Sound : MonoBehaviour
	{
		public void Play()
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
