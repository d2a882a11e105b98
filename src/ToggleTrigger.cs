/*
 * Invisible one-shot trigger: when a collider carrying PlayerInput enters, it deactivates every
 * object in hide, activates every object in unhide, then destroys itself.
 */
using UnityEngine;

using BraraVan.Base;

namespace BraraVan
{
	public class ToggleTrigger : MonoBehaviour
	{
		public GameObject[] hide;
		public GameObject[] unhide;

		void Awake()
		{
			GetComponent<Renderer>().enabled = false;	
		}

		void OnTriggerEnter(Collider coll)
		{
			var input = coll.GetComponent<PlayerInput>();
			if(input != null)
			{
				foreach(var go in hide)
				{
					go.SetActive(false);
				}

				foreach (var go in unhide)
				{
					go.SetActive(true);
				}


				Destroy(gameObject);
			}
		}
	}
}
