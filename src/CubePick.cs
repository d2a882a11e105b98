/*
 * Lets the player pick up cubes under the mouse and place them back, keeping picked cubes as a
 * last-in-first-out stack of deactivated objects. Each frame Update raycasts from the mouse
 * position out to reachLength and highlights a hit Cube through Select. On left click it either
 * collects the highlighted cube or restores the most recently collected one at the aim point.
 * OnGUI shows the stack size. Falling below a height starts a one-time death: a full-screen black
 * fade runs through LeanTween, and the active scene reloads when the fade ends.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Assertions;
using BraraVan.Base;

namespace BraraVan
{
	public class CubePick : MonoBehaviour
	{
		public AudioClip music;
		public Camera cam;
		public float reachLength = 3.5f;
		public GUISkin skin;

		public Material cubeMatNormal;
		public Material cubeMatSelected;
		public Sound sndCollect;
		public Sound sndPlace;
		public Sound sndDie;

		/// <summary>
		/// Collected cubes stay in the scene but inactive; the last entry is the next one placed.
		/// </summary>
		private List<GameObject> collectedCubes = new List<GameObject>();
		private Cube selected;
		private bool dead;
		private static System.Action cs;

		void Start()
		{
			Music.Play(music, 0.6f, 1.0f);
		}

		void OnGUI()
		{
			GUI.skin = skin;

			GUI.Label(new Rect(10.0f, 10.0f, 200.0f, 40.0f),
				"Collected Cubes: " + collectedCubes.Count
			);

		}

		// Update is called once per frame
		void Update()
		{
			if (dead) { return; }
			var ray = cam.ScreenPointToRay(Input.mousePosition);

			var hitSelected = false;
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo, reachLength, Physics.AllLayers, QueryTriggerInteraction.Ignore))
			{
				var cube = hitInfo.collider.GetComponent<Cube>();
				if (cube != null)
				{
					Select(cube);
					hitSelected = true;
				}
			}

			if (!hitSelected)
			{
				Select(null);
			}

			// With no hit, the preview box and placement point sit reachLength ahead of this
			// transform, for example 3.5 units forward with the default.
			var cubePos = (hitInfo.collider != null) ? hitInfo.point : transform.position + transform.forward * reachLength;
			var cubeRot = Quaternion.identity;

			if (selected == null && collectedCubes.Count > 0)
			{
				QuickGizmos.DrawBox(cubePos, cubeRot, Vector3.one * 0.58f, Color.white * 0.7f);
			}

			if (Input.GetMouseButtonDown(0))
			{
				if (selected != null)
				{
					selected.gameObject.SetActive(false);
					collectedCubes.Add(selected.gameObject);

					if (sndCollect != null)
					{
						sndCollect.Play();
					}
				}
				else if (collectedCubes.Count > 0)
				{
					var go = collectedCubes[collectedCubes.Count - 1];
					go.SetActive(true);
					go.transform.position = cubePos;
					go.transform.rotation = cubeRot;
					collectedCubes.RemoveAt(collectedCubes.Count - 1);

					if (sndPlace != null)
					{
						sndPlace.Play();
					}
				}
			}

			if (transform.position.y < -5f)
			{
				// Setting dead first makes the early return skip later frames, so the death
				// sequence starts only once.
				dead = true;
				float fadeAlpha = 0.0f;

				if(sndDie != null)
				{
					sndDie.Play();
				}

				QuickIMGUI.Add("fadeOut", () =>
				{
					GUI.color = new Color(0.0f, 0.0f, 0.0f, fadeAlpha);
					GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), QuickIMGUI.texWhite);
					GUI.color = Color.white;
				});

					

				LeanTween.value(0f, 1f, 0.5f).setOnUpdate((float f) => {
					fadeAlpha = f;
				}).setOnComplete(() => {
					QuickIMGUI.Remove("fadeOut");
					SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
				});
			}
		}

		void Select(Cube cube)
		{
			// An unchanged target returns early and skips redundant material swaps; otherwise the
			// old cube goes back to normal and the new one, if any, gets the highlight.
			if (cube == selected) { return; }

			if (selected != null)
			{
				selected.GetComponent<Renderer>().sharedMaterial = cubeMatNormal;
			}

			if (cube != null)
			{
				cube.GetComponent<Renderer>().sharedMaterial = cubeMatSelected;
			}

			selected = cube;
		}
	}
}
